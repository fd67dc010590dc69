/*
 * Covers Scene2: the hint intro and its timing, the seven ingredient drops that step the fill bar
 * up to the next popup, and a repeated drop.
 */
using Xunit;

public class Scene2Tests
{
    [Fact]
    public void IntroBringsTheHintsAlongTheirPathsThenShakesTheIngredients()
    {
        // At 2.1 seconds the hint popup is centred.
        Play.Scene("Scene2", "wait 2.1");
        Assert.StartsWith("Hint_Popup at (0, 0, 0)", Play.Show("Hint_Popup"));
        // At 7.1 seconds the milk is still upright.
        Assert.Contains("rotation 0 ", Play.More("wait 5", "show milk_r"));
        Assert.StartsWith("H_Milk_B at (-2, 0.5, 0) scale (1, 1, 1)", Play.Show("H_Milk_B"));
        Play.More("wait 4");
        // Four seconds later the flour hint has reached its spot and the popup has moved off to x
        // -10.
        Assert.StartsWith("H_Flour at (2, 0.5, 0) scale (1, 1, 1)", Play.Show("H_Flour"));
        Assert.StartsWith("Hint_Popup at (-10, 0, 0)", Play.Show("Hint_Popup"));
        // Two seconds after that the milk no longer sits at rotation 0, which shows the
        // ingredients are shaking.
        Assert.DoesNotContain("rotation 0 ", Play.More("wait 2", "show milk_r"));
    }

    [Fact]
    public void SevenDropsFillTheBarStepByStepToTheNextPopup()
    {
        // Carriage returns are stripped so the newline check holds on any platform.
        Assert.Contains("Milk!\nvalue is : 1\n1st done", Play.Scene("Scene2", "drag milk_r 1 1").Replace("\r", ""));
        Assert.Contains("sprite s1", Play.Show("fill"));
        Assert.Contains("sound on", Play.Show("drag_sound"));
        // Five more distinct ingredients take the count to the sixth step.
        string log = Play.More("drag egss_r 1 1", "drag baking_soda_r 1 1", "drag sugar_r 1 1", "drag cream_r 1 1", "drag butter_r 1 1");
        Assert.Contains("6th done", log);
        Assert.Contains("sprite 6", Play.Show("fill"));
        // The seventh drop, followed by a 2 second wait, brings the full bar and the next popup.
        Assert.Contains("7th done", Play.More("drag flour_r 1 1", "wait 2"));
        Assert.Contains("sprite 7", Play.Show("fill"));
        Assert.StartsWith("btn at (1.84, -0.08, 1)", Play.Show("btn"));
        Assert.Contains("scale (1, 1, 1)", Play.Show("nxt_popup"));
        Assert.Contains("sound on", Play.Show("good_job_cmplt"));
        Assert.Contains("particles on", Play.Show("partical_gd_job"));
    }

    [Fact]
    public void EachIngredientCountsOnce()
    {
        // The second milk drop does not advance the steps, yet i_items_draged is expected to read
        // 2 afterwards.
        Assert.DoesNotContain("2nd done", Play.Scene("Scene2", "drag milk_r 1 1", "drag milk_r 2 2"));
        Assert.Equal(2, GameManager.Instance.i_items_draged);
    }
}
