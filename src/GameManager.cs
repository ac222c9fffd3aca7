using UnityEngine;

/// <summary>
/// Game state that lives for the whole run: the choices carried from step to step, the build index
/// the loading screen opens next, and the values Drag and the scenes share.
/// </summary>
public class GameManager {

    public static GameManager Instance = new GameManager();

    // Topping kind picked in Scene3, from 1; the doll and skirt picked in Scene5 and Scene6.
    public int i_isObj;
    public int i_Doll;
    public int i_Skirt;
    public int LevelValue;
    // The mould has reached the oven once.
    public bool CheckIn;
    // The topping panel has been opened.
    public bool PanelOn;
    public int EatCount;
    // Where the dragged item was picked up.
    public Vector3 Position;
}
