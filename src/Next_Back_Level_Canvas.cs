/*
 * Switches which of three level-selection canvases is visible. Each handler enables exactly one
 * canvas and disables the other two.
 */
using UnityEngine;

public class Next_Back_Level_Canvas : MonoBehaviour {

    public Canvas first_Canvas;
    public Canvas secon_Canvas;
    public Canvas thir_Canvas;

    /// <summary>
    /// Shows the second canvas; Back_Canvas_Level_3 produces the same state.
    /// </summary>
    public void Next_Canvas_Level_1()
    {
        first_Canvas.enabled = false;
        secon_Canvas.enabled = true;
        thir_Canvas.enabled = false;
    }

    public void Next_Canvas_Level_2()
    {
        first_Canvas.enabled = false;
        secon_Canvas.enabled = false;
        thir_Canvas.enabled = true;
    }

    /// <summary>
    /// Returns from the second canvas to the first.
    /// </summary>
    public void Back_Canvas_Level_2()
    {
        first_Canvas.enabled = true;
        secon_Canvas.enabled = false;
        thir_Canvas.enabled = false;
    }

    public void Back_Canvas_Level_3()
    {
        first_Canvas.enabled = false;
        secon_Canvas.enabled = true;
        thir_Canvas.enabled = false;
    }
}
