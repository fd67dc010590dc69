/*
 * Covers Scene5: a customer arrives and orders, and the player picks a cake, cream and decoration
 * and sends the tray. Right orders are counted and thanked until congrats after the tenth, and a
 * wrong one costs a life and brings the retry popup. Serve delivers the customer's order, or a
 * cake that differs from it.
 */
using UnityEngine;
using Xunit;

public class Scene5Tests
{
    [Fact]
    public void ACustomerOrdersAndThePicksGoOntoTheTray()
    {
        // A 3.2 second wait brings the customer to the counter and the order board into view.
        Play.Scene("Scene5", "wait 3.2");
        GameManager game = GameManager.Instance;
        Assert.StartsWith("Custm at (1.2, 0.2, 0)", Play.Show("Custm"));
        Assert.Contains("scale (1, 1, 1)", Play.Show("board"));
        // The trailing space makes the match stop at the order's number.
        Assert.Contains("sprite cake-" + game.i_is_get_cake_cus_int + " ", Play.Show("cake_cus"));
        Assert.Contains("sprite decoration-" + game.i_is_get_decor_cus_int + " ", Play.Show("decor_cus"));
        // With only a cake and a cream picked, the tray is still locked.
        Assert.Contains("nothing took the press on tray_items", Play.More("tap cake_2 change_cake 2", "tap cream_5 change_cream 5", "drag tray_items 0 1"));
        // Picking the decoration prints its line and unlocks the tray.
        Assert.Contains("Change_DEco_6", Play.More("tap deco_6 change_Deco 6"));
        Assert.Contains("sprite cake-2 ", Play.Show("cake_t"));
        Assert.Contains("sprite cream-5 ", Play.Show("cream_t"));
        Assert.Contains("collider on", Play.Show("tray_items"));
    }

    [Fact]
    public void ARightOrderIsThankedAndTheNextCustomerComes()
    {
        Play.Scene("Scene5", "wait 3.2");
        // Delivering the right order raises the customer counter to 1.
        Assert.Contains("Customer counter : 1", Play.Serve(true));
        // The customer's leave ends a frame before the board's.
        GameObject.Find("order").GetComponent<iTween>().enabled = false;
        Play.More("wait 0.02");
        GameObject.Find("order").GetComponent<iTween>().enabled = true;
        // A right order shows thank-you, blanks life_1 and turns the ingredients off until the
        // next order.
        Assert.Contains("sprite thank-you", Play.Show("popup"));
        Assert.Contains("sprite EmptyObj", Play.Show("life_1"));
        Assert.Contains("collider off", Play.Show("cake_1"));
        // After 5 seconds a new customer arrives and orders.
        Assert.Contains("custmr order cake,cream,decoration", Play.More("wait 5"));
        Assert.Contains("sprite cake-" + GameManager.Instance.i_is_get_cake_cus_int + " ", Play.Show("cake_cus"));
        Assert.Contains("sprite customer-" + GameManager.Instance.i_is_get_cus_int + " ", Play.Show("Custm"));
        Assert.Contains("collider on", Play.Show("cake_1"));
        // Eight more right orders take the counter from 2 to 9, with 5 seconds between customers.
        for (int i = 2; i <= 9; i++) Assert.Contains("Customer counter : " + i, Play.Serve(true) + Play.More("wait 5"));
        // The tenth right order brings congrats.
        Assert.Contains("congrats", Play.Serve(true));
        // Two seconds later next_1 is gone, and the only line printed is that it is not in the
        // scene.
        Assert.Equal("next_1 is not in the scene\n", Play.More("wait 2", "show next_1").Replace("\r", ""));
        Assert.Contains("scale (1, 1, 1)", Play.Show("nxt_popup"));
    }

    [Fact]
    public void AWrongOrderBringsTheRetryPopup()
    {
        // The wrong order is tried first with no right ones before it, then with three.
        foreach (int right in new[] { 0, 3 })
        {
            Play.Scene("Scene5", "wait 3.2");
            for (int i = 0; i < right; i++)
            {
                Play.Serve(true);
                Play.More("wait 5");
            }
            Play.Serve(false);
            // A wrong order does not raise the counter.
            Assert.Equal(right, GameManager.Instance.i_custmr_counter);
            Assert.Contains("sprite oh-no", Play.Show("popup"));
            Assert.Contains("sound on", Play.Show("oh-no"));
            Assert.Contains("collider off", Play.Show("cake_1"));
            Assert.Contains("collider off", Play.Show("deco_6"));
            Play.More("wait 5");
            Assert.Contains("scale (1, 1, 1)", Play.Show("retry_popup"));
            // After 5 seconds the retry popup is open and the customer has gone off to x -8.65.
            Assert.StartsWith("Custm at (-8.65, 0.2, 0)", Play.Show("Custm"));
            Assert.Contains("load level Scene5", Play.More("tap replay play_again"));
            // Replay reloads Scene5 and sets the counter back to 0.
            Assert.Equal(0, GameManager.Instance.i_custmr_counter);
        }
    }
}
