/*
 * Applies one of four field setups chosen by World, reapplying it every fixed step from positions
 * and scales cached in Start. It also sets a label and picks the Earth or MARS object. WorldSofer
 * advances World, and values past 4 wrap back to 1. Modes 3 and 4 also add upward velocity every
 * step to all four players and the ball.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class TAFRIT : MonoBehaviour
{
    public TextMeshPro text;
    public TextMeshPro text1;
    public TextMeshPro text2;

    public float World;

    public GameObject SHAAR_L;
    /// <summary>
    /// Player_R2's robot rules read this object's position every step.
    /// </summary>
    public GameObject SHAAR_R;
    public GameObject LUHAH;
    public GameObject B1;
    public GameObject Limit;
    public GameObject Back;
    public GameObject Earth;
    public GameObject MARS;

    /// <summary>
    /// Baselines cached once, so each mode offsets or scales from the originals instead of
    /// compounding every step.
    /// </summary>
    Vector3 SM_SHAAR_L;
    Vector3 SM_SHAAR_R;
    Vector3 SM_LUHAH_Size;
    Vector3 SM_B1;
    Vector3 SM_Limit;
    Vector3 SM_Back;

    public bool Multiplayer;
    // Start is called before the first frame update
    void Start()
    {
        SM_SHAAR_L = SHAAR_L.transform.position;
        SM_SHAAR_R = SHAAR_R.transform.position;
        SM_LUHAH_Size = LUHAH.transform.localScale;
        SM_B1 = B1.transform.localScale;
        SM_Limit = Limit.transform.localScale;

        SM_Back = Back.transform.position;
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        if (World == 1)
        {
            text.text = "Normal World";

            SHAAR_L.transform.position = SM_SHAAR_L;
            SHAAR_R.transform.position = SM_SHAAR_R;
            LUHAH.transform.localScale = SM_LUHAH_Size;
            B1.transform.localScale = SM_B1;
            Limit.transform.localScale = SM_Limit;

            Earth.active = true;
            MARS.active = false;
        }

        if (World == 2)
        {
            text.text = "Big World";

            // Big World moves SHAAR_L and SHAAR_R 18 units outwards and enlarges LUHAH and Limit
            // by 2.15 and B1 by 4.
            SHAAR_L.transform.position = SM_SHAAR_L + new Vector3(-18, 0, 0);
            SHAAR_R.transform.position = SM_SHAAR_R + new Vector3(18, 0, 0);
            LUHAH.transform.localScale = SM_LUHAH_Size * 2.15f;
            B1.transform.localScale = SM_B1 * 4;
            Limit.transform.localScale = SM_Limit * 2.15f;

            Earth.active = true;
            MARS.active = false;
        }
        if (World == 3)
        {
            text.text = "Mars";

            SHAAR_L.transform.position = SM_SHAAR_L;
            SHAAR_R.transform.position = SM_SHAAR_R;
            LUHAH.transform.localScale = SM_LUHAH_Size;
            B1.transform.localScale = SM_B1;
            Limit.transform.localScale = SM_Limit;

            // Added every step, this partly cancels gravity: 9 per second for players and 5 for
            // the ball.
            FindObjectOfType<Player_L>().rb.velocity += Vector2.up * 9 * Time.deltaTime;
            FindObjectOfType<Player_L2>().rb.velocity += Vector2.up * 9 * Time.deltaTime;

            FindObjectOfType<Player_R>().rb.velocity += Vector2.up * 9 * Time.deltaTime;
            FindObjectOfType<Player_R2>().rb.velocity += Vector2.up * 9 * Time.deltaTime;

            FindObjectOfType<Ball>().rb.velocity += Vector2.up * 5 * Time.deltaTime;

            Earth.active = false;
            MARS.active = true;
        }
        if (World == 4)
        {
            text.text = "Mars & Big World";

            SHAAR_L.transform.position = SM_SHAAR_L + new Vector3(-18, 0, 0);
            SHAAR_R.transform.position = SM_SHAAR_R + new Vector3(18, 0, 0);
            LUHAH.transform.localScale = SM_LUHAH_Size * 2.15f;
            B1.transform.localScale = SM_B1 * 4;
            Limit.transform.localScale = SM_Limit * 2.15f;

            FindObjectOfType<Player_L>().rb.velocity += Vector2.up * 9 * Time.deltaTime;
            FindObjectOfType<Player_L2>().rb.velocity += Vector2.up * 9 * Time.deltaTime;

            FindObjectOfType<Player_R>().rb.velocity += Vector2.up * 9 * Time.deltaTime;
            FindObjectOfType<Player_R2>().rb.velocity += Vector2.up * 9 * Time.deltaTime;

            FindObjectOfType<Ball>().rb.velocity += Vector2.up * 5 * Time.deltaTime;

            Earth.active = false;
            MARS.active = true;
        }

        // The wrap runs after the mode checks, so a step at World 5 applies no setup and the next
        // one applies World 1.
        if (World > 4)
        {
            World = 1;
        }

    }

    public void WorldSofer()
    {
        World += 1;
    }
}
