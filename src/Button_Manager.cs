/*
 * Applies the game mode chosen by Sofer on every physics step: mode 1 makes the right pair robots,
 * mode 2 makes all four players human, mode 3 is mode 1 with Multiplayer on, and mode 4 is mode 2
 * with Multiplayer on. Each mode also writes its label into TAFRIT's text1. Because this runs
 * every step, Robot flags set elsewhere are overwritten. Sofer1 advances the mode and FixedUpdate
 * wraps it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Button_Manager : MonoBehaviour
{
    public GameObject LAndR_R;
    public GameObject LAndR_L;
    public GameObject LOrR_R;
    public GameObject LOrR_L;
    public float Sofer;

    public Transform transform;
    public bool Show_Buttons;

    // Start is called before the first frame update
    void Start()
    {
        // Start forces mode 1, overriding any value set on the field.
        Sofer = 1f;
    }

    void FixedUpdate()
    {
        if (Sofer == 1f)
        {
            FindObjectOfType<TAFRIT>().text1.text = "Game Mode:\nSingle Player";
            FindObjectOfType<Player_L>().Robot = false;
            FindObjectOfType<Player_L2>().Robot = false;
            FindObjectOfType<Player_R>().Robot = true;
            FindObjectOfType<Player_R2>().Robot = true;
            FindObjectOfType<TAFRIT>().Multiplayer = false;
        } 
        if (Sofer == 2f)
        {
            FindObjectOfType<TAFRIT>().text1.text = "Game Mode:\n1 VS 1";
            FindObjectOfType<Player_L>().Robot = false;
            FindObjectOfType<Player_L2>().Robot = false;
            FindObjectOfType<Player_R>().Robot = false;
            FindObjectOfType<Player_R2>().Robot = false;
            FindObjectOfType<TAFRIT>().Multiplayer = false;
        } 
        if (Sofer == 3f)
        {
            FindObjectOfType<TAFRIT>().text1.text = "Game Mode:\n2 Player VS PC";
            FindObjectOfType<Player_L>().Robot = false;
            FindObjectOfType<Player_L2>().Robot = false;
            FindObjectOfType<Player_R>().Robot = true;
            FindObjectOfType<Player_R2>().Robot = true;
            FindObjectOfType<TAFRIT>().Multiplayer = true;
        }  
        if (Sofer == 4f)
        {
            FindObjectOfType<TAFRIT>().text1.text = "Game Mode:\n2 Vs 2";
            FindObjectOfType<Player_L>().Robot = false;
            FindObjectOfType<Player_L2>().Robot = false;
            FindObjectOfType<Player_R>().Robot = false;
            FindObjectOfType<Player_R2>().Robot = false;
            FindObjectOfType<TAFRIT>().Multiplayer = true;
        }
        // A value of 5 matches no mode in this step and is reset to 1, so mode 1 is reapplied on
        // the next step.
        if (Sofer > 4f)
        {
            Sofer = 1f;
        }
    }
    public void Sofer1()
    {
        Sofer++;
    }
}
