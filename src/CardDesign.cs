/*
 * Rebuilds two rating cards every physics step from PM's left and right attributes. Five ratings
 * per side are written as labelled text and tinted yellow at 90 or more, cyan at 85 or more, and
 * white below. Each card's background takes GOLD, Silver or Bronze from the Level of Player_L and
 * Player_R. Nothing is cached, so the cards follow PM changes on the next step.
 */
using TMPro;
using UnityEngine;

public class CardDesign : MonoBehaviour
{
    public TextMeshPro PAC_L;
    public TextMeshPro PAC_R;
    public TextMeshPro SHO_L;
    public TextMeshPro SHO_R;
    public TextMeshPro DRI_L;
    public TextMeshPro DRI_R;
    public TextMeshPro DEF_L;
    public TextMeshPro DEF_R;
    public TextMeshPro PHY_L;
    public TextMeshPro PHY_R;
    public SpriteRenderer srL;
    public SpriteRenderer srR;
    public Color GOLD;
    public Color Silver;
    public Color Bronze;
    float CL;
    float CR;

    public PlayerManager PM;

    // Start is called before the first frame update
    void Start()
    {

    }

    void FixedUpdate()
    {
        // PAC weights Agility 4, Speed 3 and Defend 1 over 8 and rounds with "0": Agility 90,
        // Speed 80 and Defend 70 give 670 / 8 = 83.75, shown as 84 in white.
        PAC_L.text = "PAC " + ((PM.Agility_L * 4f + PM.Speed_L * 3f + PM.Defend_L) / 8f).ToString("0");
        PAC_R.text = "PAC " + ((PM.Agility_R * 4f + PM.Speed_R * 3f + PM.Defend_R) / 8f).ToString("0");

        // SHO and DEF show the raw PM values without the "0" format.
        SHO_L.text = "SHO " + (PM.Shot_L).ToString();
        SHO_R.text = "SHO " + (PM.Shot_R).ToString();

        // DRI averages Agility with BallControl times 19.99: Agility 80 and BallControl 4 give (80
        // + 79.96) / 2 = 79.98, shown as 80.
        DRI_L.text = "DRI " + ((PM.Agility_L + PM.BallControl_L * 19.99f) / 2f).ToString("0");
        DRI_R.text = "DRI " + ((PM.Agility_R + PM.BallControl_R * 19.99f) / 2f).ToString("0");

        DEF_L.text = "DEF " + (PM.Defend_L).ToString();
        DEF_R.text = "DEF " + (PM.Defend_R).ToString();

        // PHY is the mean of Jump, Mass and Stamina: 90, 80 and 85 give 85, which the colour test
        // below tints cyan.
        PHY_L.text = "PHY " + ((PM.Jump_L + PM.Mass_L + PM.Stamina_L) / 3f).ToString("0");
        PHY_R.text = "PHY " + ((PM.Jump_R + PM.Mass_R + PM.Stamina_R) / 3f).ToString("0");

        // The colour tests recompute each rating from PM rather than reading the text, and their
        // thresholds are inclusive, so a rating of exactly 85 is cyan and exactly 90 is yellow.
        if ((PM.Agility_L * 4f + PM.Speed_L * 3f + PM.Defend_L) / 8f >= 90f)
        {
            PAC_L.color = Color.yellow;
        }
        else if ((PM.Agility_L * 4f + PM.Speed_L * 3f + PM.Defend_L) / 8f >= 85f)
        {
            PAC_L.color = Color.cyan;
        }
        else
        {
            PAC_L.color = Color.white;
        }

        if ((PM.Agility_R * 4f + PM.Speed_R * 3f + PM.Defend_R) / 8f >= 90f)
        {
            PAC_R.color = Color.yellow;
        }
        else if ((PM.Agility_R * 4f + PM.Speed_R * 3f + PM.Defend_R) / 8f >= 85f)
        {
            PAC_R.color = Color.cyan;
        }
        else
        {
            PAC_R.color = Color.white;
        }

        if ((PM.Shot_L)>= 90f)
        {
            SHO_L.color = Color.yellow;
        }
        else if ((PM.Shot_L) >= 85f)
        {
            SHO_L.color = Color.cyan;
        }
        else
        {
            SHO_L.color = Color.white;
        }

        if ((PM.Shot_R >= 90f))
        {
            SHO_R.color = Color.yellow;
        }
        else if ((PM.Shot_R) >= 85f)
        {
            SHO_R.color = Color.cyan;
        }
        else
        {
            SHO_R.color = Color.white;
        }

        // The DRI colour test uses a BallControl factor of 20: Agility 80 and BallControl 4 test
        // as exactly 80, so the label is white.
        if (((PM.Agility_L + PM.BallControl_L * 20f) / 2f) >= 90f)
        {
            DRI_L.color = Color.yellow;
        }
        else if (((PM.Agility_L + PM.BallControl_L * 20f) / 2f) >= 85f)
        {
            DRI_L.color = Color.cyan;
        }
        else
        {
            DRI_L.color = Color.white;
        }

        if (((PM.Agility_R + PM.BallControl_R * 20f) / 2f) >= 90f)
        {
            DRI_R.color = Color.yellow;
        }
        else if (((PM.Agility_R + PM.BallControl_R * 20f) / 2f) >= 85f)
        {
            DRI_R.color = Color.cyan;
        }
        else
        {
            DRI_R.color = Color.white;
        }

        if ((PM.Defend_L) >= 90f)
        {
            DEF_L.color = Color.yellow;
        }
        else if ((PM.Defend_L) >= 85f)
        {
            DEF_L.color = Color.cyan;
        }
        else
        {
            DEF_L.color = Color.white;
        }

        if ((PM.Defend_R >= 90f))
        {
            DEF_R.color = Color.yellow;
        }
        else if ((PM.Defend_R) >= 85f)
        {
            DEF_R.color = Color.cyan;
        }
        else
        {
            DEF_R.color = Color.white;
        }

        if ((PM.Jump_L + PM.Mass_L + PM.Stamina_L) / 3f >= 90f)
        {
            PHY_L.color = Color.yellow;
        }
        else if ((PM.Jump_L + PM.Mass_L + PM.Stamina_L) / 3f >= 85f)
        {
            PHY_L.color = Color.cyan;
        }
        else
        {
            PHY_L.color = Color.white;
        }

        if ((PM.Jump_R + PM.Mass_R + PM.Stamina_R) / 3f >= 90f)
        {
            PHY_R.color = Color.yellow;
        }
        else if ((PM.Jump_R + PM.Mass_R + PM.Stamina_R) / 3f >= 85f)
        {
            PHY_R.color = Color.cyan;
        }
        else
        {
            PHY_R.color = Color.white;
        }
        // Card tiers use strict comparisons on Level: 76 is GOLD, exactly 75 is Silver, and 65 or
        // below is Bronze.
        CL = FindObjectOfType<Player_L>().Level;
        CR = FindObjectOfType<Player_R>().Level; 
        if (CL > 75f)
        {
            srL.color = GOLD;
        }
        else if (CL > 65f)
        {
            srL.color = Silver;
        }
        else
        {
            srL.color = Bronze;
        }  
        if (CR > 75f)
        {
            srR.color = GOLD;
        }
        else if (CR > 65f)
        {
            srR.color = Silver;
        }
        else
        {
            srR.color = Bronze;
        }
    }
}
