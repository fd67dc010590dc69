using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Moves its object with the mouse. The release hands the object, by its name, to the public
/// handler of the scene's script on the main camera; each object has its step once, but for
/// Scene5's tray, which is dragged again for each customer.
/// </summary>
public class drag_scrip : MonoBehaviour
{
    // Scene2's ingredients, in the order of the numbers of drag_items' switch.
    static readonly string[] items = { "milk_r", "egss_r", "baking_soda_r", "sugar_r", "cream_r", "butter_r", "flour_r" };

    static readonly Dictionary<string, string> handlers = new Dictionary<string, string>
    {
        { "Flour", "Flour_draging" }, { "Sugar", "shugar_draging" }, { "butter1", "butter_1_draging" },
        { "butter", "butter_2_draging" }, { "Cream", "Cream_draging" }, { "Baking_soda", "baking_soda_draging" },
        { "egg_1", "egg_1_draging" }, { "egg_2", "egg_2_draging" }, { "milk_btl", "milk_draging" },
        { "blender_bowl", "blender_b_draging" },
        { "cup1", "cup_1_dragging" }, { "cup2", "cup_2_dragging" }, { "cup3", "cup_3_dragging" }, { "cup4", "cup_4_dragging" },
        { "cup5", "cup_5_dragging" }, { "cup6", "cup_6_dragging" }, { "cup7", "cup_7_dragging" }, { "cup8", "cup_8_dragging" },
        { "mold", "oven_close_hndl_true" },
        { "tray_items", "Deliver_to_customer" },
    };

    void OnMouseDown()
    {
        Follow(transform);
    }

    void OnMouseDrag()
    {
        Follow(transform);
    }

    /// <summary>Puts the dragged object under the mouse; spoon_drag moves its spoons with it too.</summary>
    internal static void Follow(Transform dragged)
    {
        Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        dragged.position = new Vector3(point.x, point.y, dragged.position.z);
    }

    void OnMouseUp()
    {
        GameObject scene = Camera.main.gameObject;
        int item = System.Array.IndexOf(items, gameObject.name) + 1;
        if (item > 0)
        {
            scene.SendMessage("drag_items", item);
            GameManager.Instance.i_items_draged++;
        }
        else
        {
            scene.SendMessage(handlers[gameObject.name]);
        }
        if (gameObject.name != "tray_items") Destroy(this);
    }
}
