/// <summary>
/// The game's shared state: one instance for the whole run, so its values outlive scene loads.
/// Each scene's Start resets the values that it reads.
/// </summary>
public class GameManager
{
    public static readonly GameManager Instance = new GameManager();

    // Set by each scene's go_nxt before build index 1 loads.
    public int SceneValue;

    // Scene2: drops counted by drag_scrip; each odd value drives one step of the bar.
    public int i_items_draged;

    // Scene4: spoon_drag counts the filled cups and raises b_mold; the bowl value is 2n-2 while
    // spoon n waits to fill, and b_rect_cup_n_check is raised when spoon n fills.
    public int i_count_items_for_mold;
    public bool b_mold;
    public int i_rect_bowl_val_check;
    public bool b_rect_cup_1_check;
    public bool b_rect_cup_2_check;
    public bool b_rect_cup_3_check;
    public bool b_rect_cup_4_check;
    public bool b_rect_cup_5_check;
    public bool b_rect_cup_6_check;
    public bool b_rect_cup_7_check;
    public bool b_rect_cup_8_check;

    // Scene5: the customer, the order, the picks and the pause.
    public bool b_cake_order;
    public bool b_cake_order1;
    public bool b_cutmr_Reached;
    public bool b_paused;
    public bool b_resume;
    public int i_chnge_cake;
    public int i_chnge_cream;
    public int i_chnge_deco;
    public int i_custmr_counter;
    public int i_is_get_cake_cus_int;
    public int i_is_get_cream_cus_int;
    public int i_is_get_decor_cus_int;
    public int i_is_get_cus_int;
    public bool b_cake_changing;
    public bool b_cream_changing;
    public bool b_deco_changing;
    public bool b_calling_custmr_dlvrng;
    public bool b_cup_cake_deliverd_to_custmr;
}
