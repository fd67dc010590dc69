/*
 * Covers Scene4: cups placed into the tray in order, spoons that fill at the bowl and pour into
 * their own cup one at a time, and the tray going into the oven and baking when the handle is
 * tapped.
 */
using Xunit;

public class Scene4Tests
{
    [Fact]
    public void EightCupsGoIntoTheTrayInOrder()
    {
        // After the 2 second intro, cup2 is refused because cup1 must go first.
        Assert.Contains("nothing took the press on cup2", Play.Scene("Scene4", "wait 2", "drag cup2 0 0"));
        Play.Cups();
        // A placed cup snaps to its slot in the tray and switches to the in-mold sprite.
        Assert.StartsWith("cup1 at (0.8, -0.8, 1) scale (1, 1, 1) rotation 0 sprite cup-in-mold", Play.Show("cup1"));
        Assert.StartsWith("cup8 at (4.88, -1.18, 0)", Play.Show("cup8"));
        Assert.StartsWith("Spoon_1 at (0.26, -2.8, 0)", Play.Show("Spoon_1"));
        Assert.StartsWith("bowl_cake at (3.2, -1, 0)", Play.Show("bowl_cake"));
        // Until every cup is filled, the tray cannot be dragged.
        Assert.Contains("nothing took the press on mold", Play.More("drag mold 2 1"));
    }

    [Fact]
    public void EachSpoonFillsAtTheBowlAndPoursIntoItsCup()
    {
        Play.Scene("Scene4");
        Play.Cups();
        // Taking spoon 1 to the bowl adds 1 to the bowl counter and marks cup 1 as the one
        // waiting.
        Play.More("drag Spoon_1 3 -0.6");
        Assert.Equal(1, GameManager.Instance.i_rect_bowl_val_check);
        Assert.True(GameManager.Instance.b_rect_cup_1_check);
        Assert.Contains("sprite bowl-2", Play.Show("bowl_cake_mat"));
        // The pour adds another 1 and clears cup 1's flag, so each spoon's round trip adds 2.
        Assert.Contains("cup 1", Play.More("drag Spoon_1 -2 0", "wait 3.1"));
        Assert.Equal(2, GameManager.Instance.i_rect_bowl_val_check);
        Assert.False(GameManager.Instance.b_rect_cup_1_check);
        // Spoon 2, filled and then released at (0, 0), which is not its cup, ends up at (-2.9,
        // -0.98).
        Assert.Contains("Spoon_2 at (-2.9, -0.98, 0)", Play.More("drag Spoon_2 3 -0.6", "drag Spoon_2 0 0", "show Spoon_2"));
        Play.More("wait 3.1");
        // Spoons repeats spoons 1 and 2 too, yet the totals come to 8 cups and 8 × 2 = 16, so a
        // finished spoon adds nothing more.
        Play.Spoons();
        Assert.Equal(8, GameManager.Instance.i_count_items_for_mold);
        Assert.Equal(16, GameManager.Instance.i_rect_bowl_val_check);
        Assert.Contains("collider on", Play.Show("mold"));
        Assert.Contains("collider off", Play.Show("cup1"));
    }

    [Fact]
    public void ASpoonOutOfItsTurnDoesNothing()
    {
        Play.Scene("Scene4");
        Play.Cups();
        // A spoon out of its turn prints nothing and changes no counter.
        Assert.Equal("", Play.More("drag Spoon_2 3 -0.6", "drag Spoon_2 -2 0"));
        Assert.Equal(0, GameManager.Instance.i_rect_bowl_val_check);
        Assert.Equal(0, GameManager.Instance.i_count_items_for_mold);
        // With spoon 1 already at the bowl, spoon 2 still does not get its turn: the counter stays
        // at 1 and cup 2 is not marked.
        Play.More("drag Spoon_1 3 -0.6", "drag Spoon_2 3 -0.6");
        Assert.Equal(1, GameManager.Instance.i_rect_bowl_val_check);
        Assert.False(GameManager.Instance.b_rect_cup_2_check);
    }

    [Fact]
    public void TheTrayInTheOvenBakesCupcakesOnTheHandle()
    {
        Play.Scene("Scene4");
        Play.Cups();
        Play.Spoons();
        // The handle takes no tap until the tray is in the oven.
        Assert.Contains("nothing took the tap on handle", Play.More("tap handle start_oven"));
        // The tray is dragged to the oven; after 1.1 seconds it and its cups have moved there and
        // the door shows closed.
        Play.More("drag mold 2 1", "wait 1.1");
        Assert.StartsWith("mold at (2.14, 1.19, 0)", Play.Show("mold"));
        Assert.StartsWith("cup1 at (4.41, 1.82, 1)", Play.Show("cup1"));
        Assert.Contains("sprite micro-close", Play.Show("micro_oven_close"));
        // A 9 second wait covers the bake, after which the cupcakes show, the tray is reset off
        // screen and the next popup opens.
        Play.More("tap handle start_oven", "wait 9");
        Assert.Contains("sound on", Play.Show("oven_time"));
        Assert.Contains("sprite cupcake", Play.Show("cup8_anim"));
        Assert.StartsWith("mold at (0, -1.6, 0) scale (1, 1, 1) rotation 0 sprite none collider off", Play.Show("mold"));
        Assert.Contains("scale (1, 1, 1)", Play.Show("nxt_popup"));
        Assert.Contains("sound on", Play.Show("good_job_cmplt"));
    }
}
