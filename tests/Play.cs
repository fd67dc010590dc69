/*
 * Drives the player for the tests and captures what it prints. Scene points Console at one shared
 * StringWriter, opens a scene and hands its commands to More. More runs each command through
 * Player.Command, then returns and clears the buffer, so each call gives back only the text
 * printed since the previous call. Show, Mix, Cups, Spoons and Serve build fixed command lists for
 * the longer runs in the scene tests.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

// GameManager and the loaded scene are shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays scenes through the player's own commands and gives what it printed.</summary>
static class Play
{
    /// <summary>
    /// One writer serves every test; the buffer is emptied only in More, so text printed by
    /// Player.Open is returned together with the first commands.
    /// </summary>
    static readonly StringWriter output = new StringWriter();

    public static string Scene(string scene, params string[] commands)
    {
        // Redirects Console on every open, so printing always goes to the shared writer.
        Console.SetOut(output);
        Player.Open(scene);
        return More(commands);
    }

    public static string More(params string[] commands)
    {
        foreach (string command in commands) Player.Command(command);
        // Reading the buffer and then clearing it makes each returned string cover only this
        // call's commands.
        string printed = output.ToString();
        output.GetStringBuilder().Clear();
        return printed;
    }

    /// <summary>
    /// Prints one object's line: its position, scale, rotation, sprite, collider and so on.
    /// </summary>
    public static string Show(string name) => More("show " + name);

    /// <summary>
    /// For each of the nine ingredients in blender order it waits 6 seconds and then drops the item
    /// at (0, 0), and it ends with a 4 second wait.
    /// </summary>
    public static string Mix() => More(new[] { "Flour", "Sugar", "butter1", "butter", "Cream", "Baking_soda", "egg_1", "egg_2", "milk_btl" }
        .SelectMany(item => new[] { "wait 6", $"drag {item} 0 0" }).Append("wait 4").ToArray());

    /// <summary>
    /// Waits 2 seconds, drops cup1 to cup8 in order at (0, 0), then waits 1.5 seconds.
    /// </summary>
    public static string Cups() => More(Enumerable.Range(1, 8).Select(i => $"drag cup{i} 0 0").Prepend("wait 2").Append("wait 1.5").ToArray());

    /// <summary>
    /// For each spoon in turn it drags to (3, -0.6) to fill, then to (-2, 0) to pour, then waits
    /// 3.1 seconds for the pour to finish.
    /// </summary>
    public static string Spoons() => More(Enumerable.Range(1, 8)
        .SelectMany(i => new[] { $"drag Spoon_{i} 3 -0.6", $"drag Spoon_{i} -2 0", "wait 3.1" }).ToArray());

    /// <summary>Picks the customer's order, or another cake, and delivers it.</summary>
    public static string Serve(bool right)
    {
        GameManager game = GameManager.Instance;
        // A wrong pick moves to the next cake id and wraps 9 to 1, for example order 4 gives 5 and
        // order 9 gives 1, so for ids 1 to 9 it always differs from the order.
        int cake = right ? game.i_is_get_cake_cus_int : game.i_is_get_cake_cus_int % 9 + 1;
        // Taps the chosen cake and the ordered cream and decoration, then drags the tray up and
        // waits 1 second for the delivery.
        return More($"tap cake_{cake} change_cake {cake}",
            $"tap cream_{game.i_is_get_cream_cus_int} change_cream {game.i_is_get_cream_cus_int}",
            $"tap deco_{game.i_is_get_decor_cus_int} change_Deco {game.i_is_get_decor_cus_int}",
            "drag tray_items 0 1", "wait 1");
    }
}
