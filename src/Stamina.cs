/*
 * Shows each side's stamina as whole numbers on two TextMeshPro labels every fixed step, reading
 * Player_L and Player_R, or in multiplayer the average of each side's two players.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class Stamina : MonoBehaviour
{
    public TextMeshPro StaminaL;
    public TextMeshPro StaminaR;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void FixedUpdate()
    {
        // Single player shows each player's own value.
        if (FindObjectOfType<TAFRIT>().Multiplayer == false)
        {
            StaminaL.text = FindObjectOfType<Player_L>().StaminaNow.ToString("0");
            StaminaR.text = FindObjectOfType<Player_R>().StaminaNow.ToString("0");


            // Above 85 is white, below 85 yellow and below 70 black; exactly 85 keeps the previous
            // colour because neither of the first two tests passes.
            if (FindObjectOfType<Player_L>().StaminaNow > 85)
            {
                StaminaL.color = Color.white;
            }
            if (FindObjectOfType<Player_L>().StaminaNow < 85)
            {
                StaminaL.color = Color.yellow;
            }
            if (FindObjectOfType<Player_L>().StaminaNow < 70)
            {
                // Averaging two opaque blacks still gives opaque black.
                StaminaL.color = (Color.black + Color.black) / 2;
            }



            if (FindObjectOfType<Player_R>().StaminaNow > 85)
            {
                StaminaR.color = Color.white;
            }
            if (FindObjectOfType<Player_R>().StaminaNow < 85)
            {
                StaminaR.color = Color.yellow;
            }
            if (FindObjectOfType<Player_R>().StaminaNow < 70)
            {
                StaminaR.color = (Color.black + Color.black) / 2;
            }
        }

        // Multiplayer pairs Player_L with Player_L2 and Player_R with Player_R2: 90 and 70 show as
        // 80, coloured yellow.
        if (FindObjectOfType<TAFRIT>().Multiplayer == true)
        {
            StaminaL.text = ((FindObjectOfType<Player_L>().StaminaNow + FindObjectOfType<Player_L2>().StaminaNow) / 2).ToString("0");
            StaminaR.text = ((FindObjectOfType<Player_R>().StaminaNow + FindObjectOfType<Player_R2>().StaminaNow) / 2).ToString("0");


            if ((FindObjectOfType<Player_L>().StaminaNow + FindObjectOfType<Player_L2>().StaminaNow) / 2 > 85)
            {
                StaminaL.color = Color.white;
            }
            if ((FindObjectOfType<Player_L>().StaminaNow + FindObjectOfType<Player_L2>().StaminaNow) / 2 < 85)
            {
                StaminaL.color = Color.yellow;
            }
            if ((FindObjectOfType<Player_L>().StaminaNow + FindObjectOfType<Player_L2>().StaminaNow) / 2 < 70)
            {
                StaminaL.color = (Color.black + Color.black) / 2;
            }



            if ((FindObjectOfType<Player_R>().StaminaNow + FindObjectOfType<Player_R2>().StaminaNow) / 2 > 85)
            {
                StaminaR.color = Color.white;
            }
            if ((FindObjectOfType<Player_R>().StaminaNow + FindObjectOfType<Player_R2>().StaminaNow) / 2 < 85)
            {
                StaminaR.color = Color.yellow;
            }
            if ((FindObjectOfType<Player_R>().StaminaNow + FindObjectOfType<Player_R2>().StaminaNow) / 2 < 70)
            {
                StaminaR.color = (Color.black + Color.black) / 2;
            }
        }
    }
}
