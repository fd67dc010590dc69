using UnityEngine;

/// <summary>
/// Moves Scene4's Spoon_n with the mouse. Released empty while the bowl value is 2n-2, it fills
/// at the bowl; released full, it pours into cup n. A spoon out of its turn does nothing.
/// </summary>
public class spoon_drag : MonoBehaviour
{
    bool full;

    void OnMouseDown()
    {
        drag_scrip.Follow(transform);
    }

    void OnMouseDrag()
    {
        drag_scrip.Follow(transform);
    }

    void OnMouseUp()
    {
        int n = int.Parse(gameObject.name.Substring("Spoon_".Length));
        GameManager game = GameManager.Instance;
        if (full)
        {
            game.i_count_items_for_mold++;
            game.b_mold = true;
            Camera.main.gameObject.SendMessage("spoon_Dragging_step_cup_" + n);
            Destroy(this);
        }
        else if (game.i_rect_bowl_val_check == 2 * n - 2)
        {
            full = true;
            game.i_rect_bowl_val_check = 2 * n - 1;
            SetCupCheck(game, n);
            Camera.main.gameObject.SendMessage("spoon_Dragging_step_" + n);
        }
    }

    static void SetCupCheck(GameManager game, int n)
    {
        switch (n)
        {
            case 1: game.b_rect_cup_1_check = true; break;
            case 2: game.b_rect_cup_2_check = true; break;
            case 3: game.b_rect_cup_3_check = true; break;
            case 4: game.b_rect_cup_4_check = true; break;
            case 5: game.b_rect_cup_5_check = true; break;
            case 6: game.b_rect_cup_6_check = true; break;
            case 7: game.b_rect_cup_7_check = true; break;
            case 8: game.b_rect_cup_8_check = true; break;
        }
    }
}
