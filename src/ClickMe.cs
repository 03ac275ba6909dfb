/*
 * Touch button: pointer down and up set is_Touched, and each fixed step turns that flag into the
 * Player_L or Player_R action named by X. A held button repeats its action every fixed step.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ClickMe : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public string X;
    public float SoferE1;
    public bool is_Touched;

    public void OnPointerDown(PointerEventData eventData)
    {
        is_Touched = true;
        Debug.Log("Dowm");

    }

    public void OnPointerUp(PointerEventData eventData)
    {
        is_Touched = false;
        Debug.Log("Up");

    }

    public void FixedUpdate()
    {
        // Step counter that reads 1, 2, 3 after each increment, so the odd tests below let Jump
        // run on steps 1, 3, 5 only.
        SoferE1++;
        if (X == "L1" && is_Touched == true) FindObjectOfType<Player_L>().MoveL();
        if (X == "L2" && is_Touched == true) FindObjectOfType<Player_L>().MoveR();
        if (SoferE1 % 2 != 0)
        {
            if (X == "L3" && is_Touched == true) FindObjectOfType<Player_L>().Jump();
        }
        if (X == "L4")
        {
            // L4 is the only code that also acts on release, so ClickS follows the touch state in
            // both directions.
            if (is_Touched == true) FindObjectOfType<Player_L>().ClickS = true;
            else FindObjectOfType<Player_L>().ClickS = false;
        }
        if (X == "L5" && is_Touched == true) FindObjectOfType<Player_L>().MAD = FindObjectOfType<Player_L>().MAD + 30;

        if (X == "R1" && is_Touched == true) FindObjectOfType<Player_R>().MoveL();
        if (X == "R2" && is_Touched == true) FindObjectOfType<Player_R>().MoveR();
        if (SoferE1 % 2 != 0)
        {
            if (X == "R3" && is_Touched == true) FindObjectOfType<Player_R>().Jump();
        }
    }

}
