/*
 * Checks the buttons and the Escape key shared by Scene2 to Scene5: pause and resume, next, home,
 * back, replay. Each test opens a scene through Play, sends taps, drags, waits and keys, and reads
 * the printed "show" lines, GameManager.Instance and PlayerPrefs. Because GameManager and
 * PlayerPrefs outlive a Play.Scene call, later steps in a test see the state that earlier steps
 * left.
 */
using UnityEngine;
using Xunit;

public class ButtonTests
{
    [Theory]
    [InlineData("Scene2", "milk_r")]
    [InlineData("Scene3", "Flour")]
    [InlineData("Scene4", "cup1")]
    public void PauseLocksTheDraggablesUntilResume(string scene, string item)
    {
        // The 1.2 second wait comes before the pause tap, and the tap's own output must report the
        // pause.
        Assert.Contains("paused", Play.Scene(scene, "wait 1.2", "tap pause pause_game"));
        Assert.Contains("sprite pause-button collider on", Play.Show("p_rsume"));
        // While paused, a drag of the scene's draggable item is refused, so the player prints that
        // nothing took the press.
        Assert.Contains("nothing took the press on " + item, Play.More($"drag {item} 0 0"));
        Assert.Contains("Resume", Play.More("tap p_rsume resume_game"));
        // After resume the popup is blanked to EmptyObj with its collider off, so it no longer
        // catches taps.
        Assert.Contains("sprite EmptyObj collider off", Play.Show("p_popup"));
        Assert.Contains("collider on", Play.Show(item));
    }

    [Fact]
    public void Scene5PauseTurnsTheIngredientsOffUntilResume()
    {
        // The 3.2 second wait runs after the pause, so the lines checked below are the ones
        // printed while the game is paused.
        string paused = Play.Scene("Scene5", "tap pause pause_game", "wait 3.2");
        Assert.Contains("\n1\n", paused);
        Assert.Contains("3\nCake Orderd 1 True", paused);
        Assert.Contains("collider off", Play.Show("cake_1"));
        // While paused, a tap on an ingredient reaches nothing.
        Assert.Contains("nothing took the tap on cake_1", Play.More("tap cake_1 change_cake 1"));
        Assert.Contains("2\n", Play.More("tap p_rsume resume_game"));
        Assert.Contains("collider on", Play.Show("deco_6"));
    }

    [Fact]
    public void ResumeUnlocksTheTrayOnlyWhenAllEightCupsAreFilled()
    {
        // Pausing and resuming before any cup is placed must not unlock the tray, and it leaves
        // cup2 off too.
        Play.Scene("Scene4", "tap pause pause_game", "tap p_rsume resume_game");
        Assert.Contains("collider off", Play.Show("mold"));
        Assert.Contains("collider off", Play.Show("cup2"));
        Play.Cups();
        Play.Spoons();
        Play.More("tap pause pause_game");
        // All eight cups are filled here, but the tray stays locked while the pause is open.
        Assert.Contains("collider off", Play.Show("mold"));
        Play.More("tap p_rsume resume_game");
        // Only resume unlocks the tray, and it leaves cup1 off.
        Assert.Contains("collider on", Play.Show("mold"));
        Assert.Contains("collider off", Play.Show("cup1"));
    }

    [Theory]
    [InlineData("Scene2", 3)]
    [InlineData("Scene3", 4)]
    [InlineData("Scene4", 5)]
    [InlineData("Scene5", 6)]
    public void NextSetsTheSceneValueAndLoadsBuildIndex1(string scene, int value)
    {
        Play.Scene(scene, "tap next go_to_next");
        Assert.Contains("sound on", Play.Show("click_snd"));
        // The value is the scene's number plus one, for example Scene4 gives 5, and it is set as
        // soon as the tap is handled.
        Assert.Equal(value, GameManager.Instance.SceneValue);
        // After 1.1 seconds the loader asks for build index 1 and prints a message naming the
        // SceneValue it carries.
        Assert.Contains("build index 1 is not part of this project; SceneValue " + value, Play.More("wait 1.1"));
    }

    [Theory]
    [InlineData("Scene2", "scene1", "Home_Btn")]
    [InlineData("Scene3", "scene2", "go_to_home")]
    [InlineData("Scene3", "scene2", "Home_Btn")]
    [InlineData("Scene4", "scene3", "Home_Btn")]
    [InlineData("Scene5", "scene4", "Home_Btn")]
    public void HomeBackAndReplayLeaveOrReloadTheScene(string scene, string before, string home)
    {
        string left = Play.Scene(scene, "tap home " + home);
        // Only go_to_home prints the load of scene1 on the tap itself; Home_Btn waits, which is
        // why the next line joins both outputs.
        Assert.Equal(home == "go_to_home", left.Contains("load level scene1"));
        Assert.Contains("scene1 is not part of this project", left + Play.More("wait 1.1"));
        // Back from the pause popup loads the scene before this one, named in lower case.
        Assert.Contains("load level " + before, Play.Scene(scene, "tap pause pause_game", "tap p_back go_back"));
        string replay = Play.Scene(scene, "tap pause pause_game", "tap p_rply play_again");
        // Replay reloads the same scene; the name is compared ignoring case.
        Assert.Contains("load level " + scene, replay, System.StringComparison.OrdinalIgnoreCase);
        Assert.Contains("sprite none collider off", Play.Show("p_popup"));
    }

    [Theory]
    [InlineData("Scene2", "Scene1")]
    [InlineData("Scene3", "Scene2")]
    [InlineData("Scene4", "Scene3")]
    public void EscapeLoadsTheSceneBeforeAndTogglesValue(string scene, string before)
    {
        // PlayerPrefs keep Value between tests, so the expected results are worked out from
        // whatever it holds now.
        int value = PlayerPrefs.GetInt("Value", 0);
        Assert.Contains("load level " + before, Play.Scene(scene, "key Escape"));
        // Escape flips Value between 1 and 2: 1 becomes 2, and 0 or 2 becomes 1.
        Assert.Equal(value == 1 ? 2 : 1, PlayerPrefs.GetInt("Value", 0));
        Play.Scene(scene, "key Escape 2");
        // The scene is reopened and "key Escape 2" is sent; Value must flip back, for example 0
        // becomes 1 and then 2.
        Assert.Equal(value == 1 ? 1 : 2, PlayerPrefs.GetInt("Value", 0));
    }
}
