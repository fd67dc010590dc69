/*
 * Covers Scene3: the nine ingredients dropped into the blender one after another, then the machine
 * button, the timed mix and the bowl drag that opens the next popup.
 */
using Xunit;

public class Scene3Tests
{
    [Fact]
    public void NineIngredientsGoIntoTheBlenderEachBringingTheNext()
    {
        // The 1.2 second wait lets the first ingredient arrive before Mix starts dropping.
        Play.Scene("Scene3", "wait 1.2");
        string log = Play.Mix();
        // The log uses its own names for the steps, for example butter1 is logged as "butter_1",
        // so these do not match the object names.
        foreach (string step in new[] { "flour", "Sugar", "butter_1", "butter2", "cream", "Baking_soda", "egg 1", "egg 2", "milk" })
            Assert.Contains(step + " draged", log);
        Assert.StartsWith("blender at (-2.34, -0.14, 0)", Play.Show("blender"));
        Assert.Contains("collider on", Play.Show("Machine_btn"));
    }

    [Fact]
    public void TheMachineMixesAndTheBowlBringsTheNextPopup()
    {
        Play.Scene("Scene3", "wait 1.2");
        // Before the ingredients are in, the machine button takes no tap.
        Assert.Contains("nothing took the tap on Machine_btn", Play.More("tap Machine_btn play_machine"));
        Play.Mix();
        Assert.Contains("sound on", Play.More("tap Machine_btn play_machine", "show blendr_soubd"));
        // While the blender runs, the bowl cannot be dragged.
        Assert.Contains("nothing took the press on blender_bowl", Play.More("drag blender_bowl 0 -2"));
        // Mixing lasts about 4 seconds; after it the bowl is enabled and the blender sound stops.
        Play.More("wait 4.1");
        Assert.Contains("sprite blender-bowl collider on", Play.Show("blender_bowl"));
        Assert.Contains("sound off", Play.Show("blendr_soubd"));
        // Dragging the bowl down and waiting 3.2 seconds brings the next popup.
        Play.More("drag blender_bowl 0 -2", "wait 3.2");
        Assert.Contains("scale (1, 1, 1)", Play.Show("nxt_popup"));
        Assert.Contains("sound on", Play.Show("good_job_cmplt"));
    }
}
