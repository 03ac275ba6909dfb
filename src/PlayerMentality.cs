/*
 * Keeps three step counters that public button handlers raise or lower, and each physics step
 * pushes two of them into other components. Sofer_Men wraps within 0 to 2 and is written to the
 * PlayerManager mentality field for the left side, the right side, or both, as ForL and ForR
 * select. Sofer_Sta wraps within 0 to 3, picks a StaminaMode string for the two matching player
 * components, and sets the label text.
 */
using UnityEngine;
using TMPro;

public class PlayerMentality : MonoBehaviour
{
    float Sofer_Men = 1;
    float Sofer_Sta = 1;
    float Sofer_a = 1;
    public bool ForL; public bool ForR;
    public TextMeshPro StaminaModeText;

    // Start is called before the first frame update
    void Start()
    {

        

    }

    void FixedUpdate()
    {
        #region Mentality
        // Buttons move the counter by one, so it wraps at the edges: 2 plus one gives 3, which
        // becomes 0, and 0 minus one gives -1, which becomes 2.
        if(Sofer_Men > 2) { Sofer_Men = 0; }
        if (Sofer_Men < 0) { Sofer_Men = 2;}

        // If both flags are set, the same value goes to both sides.
        if (ForL) { FindObjectOfType<PlayerManager>().mentality_L_V2 = Sofer_Men; }
        if (ForR) { FindObjectOfType<PlayerManager>().mentality_R_V2 = Sofer_Men; }
        #endregion
        #region Stamina
        if (Sofer_Sta > 3) { Sofer_Sta = 0; }
        if (Sofer_Sta < 0) { Sofer_Sta = 3; }

        if (ForL)
        {
            // The mapping is 0 to Lite, 1 to Economy, 2 to Max and 3 to OverMax, and it matches
            // the strings Player_L tests for.
            if (Sofer_Sta == 0) { 
                FindObjectOfType<Player_L>().StaminaMode = "Lite";
                FindObjectOfType<Player_L2>().StaminaMode = "Lite";
            }
            if (Sofer_Sta == 1) { 
                FindObjectOfType<Player_L>().StaminaMode = "Economy";
                FindObjectOfType<Player_L2>().StaminaMode = "Economy";
            }
            if (Sofer_Sta == 2) {
                FindObjectOfType<Player_L>().StaminaMode = "Max";
                FindObjectOfType<Player_L2>().StaminaMode = "Max";
            }
            if (Sofer_Sta == 3)
            {
                FindObjectOfType<Player_L>().StaminaMode = "OverMax";
                FindObjectOfType<Player_L2>().StaminaMode = "OverMax";
            }
        }
        if (ForR)
        {
            if (Sofer_Sta == 0)
            {
                FindObjectOfType<Player_R>().StaminaMode = "Lite";
                FindObjectOfType<Player_R2>().StaminaMode = "Lite";
            }
            if (Sofer_Sta == 1)
            {
                FindObjectOfType<Player_R>().StaminaMode = "Economy";
                FindObjectOfType<Player_R2>().StaminaMode = "Economy";
            }
            if (Sofer_Sta == 2)
            {
                FindObjectOfType<Player_R>().StaminaMode = "Max";
                FindObjectOfType<Player_R2>().StaminaMode = "Max";
            }
            if (Sofer_Sta == 3)
            {
                FindObjectOfType<Player_R>().StaminaMode = "OverMax";
                FindObjectOfType<Player_R2>().StaminaMode = "OverMax";
            }
        }

        // The label is updated whatever ForL and ForR are.
        if (Sofer_Sta == 0) { StaminaModeText.text = "Save Energy"; }
        if (Sofer_Sta == 1) { StaminaModeText.text = "Normal"; }
        if (Sofer_Sta == 2) { StaminaModeText.text = "Maximum performance"; }
        if (Sofer_Sta == 3) { StaminaModeText.text = "OverMax performance"; }
        #endregion
    }


    //Mentality 0 Left 1 Right
    public void Mentality0() { Sofer_Men--; }
    /// <summary>
    /// The wrap happens only in the next FixedUpdate, so until then the counter can briefly hold 3
    /// or -1.
    /// </summary>
    public void Mentality1 () { Sofer_Men++; }
    //Stamina
    public void Stamina0() { Sofer_Sta--; }
    public void Stamina1() { Sofer_Sta++; }
    //Accuracy
    public void A0() { Sofer_a--; }
    public void A1() { Sofer_a++; }
}
