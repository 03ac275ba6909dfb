/*
 * Drives a menu-to-match flow keyed on MIKUM_P_Y, which is copied into X each fixed step. On 500,
 * 400, 250, 150 and 100, FixedUpdate parks the players near y 248 to 250 with zero velocity, stops
 * the ball and sets camera size 6.3. At 0 it places the players for kickoff once and sizes the
 * camera by world. OK and Back choose the next or previous value from the current MIKUM_P_Y and
 * pass it to MIKUM_O. ResetGame, called by the goal counters, writes the result, zeroes both
 * scores and passes 500 to MIKUM_O.
 */
using UnityEngine;
using TMPro;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Copy of MIKUM_P_Y taken each fixed step and reused by OK and Back as the value passed to
    /// MIKUM_O; whatever they leave here is replaced on the next fixed step.
    /// </summary>
    public float X;
    /// <summary>
    /// Set by every non-zero screen and cleared after the first fixed step at 0, so kickoff
    /// positions are applied once per entry into play and the players then move freely.
    /// </summary>
    public bool E1;
    public TextMeshPro text; public TextMeshPro text1;
    public Camera camera;

    void Start()
    {
        Screen.SetResolution(1920, 1080, true);
        Application.targetFrameRate = 360;
    }

    private void FixedUpdate()
    {
        X = FindObjectOfType<MIKUM>().MIKUM_P_Y;
        // Each block matches one exact value, so a MIKUM_P_Y other than 500, 400, 250, 150, 100 or
        // 0 changes nothing here.
        if (X == 500) 
        {
            text.text = "Play";
            FindObjectOfType<Player_L>().transform.position = new Vector3(-5f, 248.5f, -5f);
            FindObjectOfType<Player_L>().rb.velocity = new Vector3(0f, 0f, 0f);
            FindObjectOfType<Player_L2>().transform.position = new Vector3(-50f, 248.5f, -5f);
            FindObjectOfType<Player_L2>().rb.velocity = new Vector3(0f, 0f, 0f);

            FindObjectOfType<Player_R>().transform.position = new Vector3(5f, 248.5f, -5f);
            FindObjectOfType<Player_R>().rb.velocity = new Vector3(0f, 0f, 0f);
            FindObjectOfType<Player_R2>().transform.position = new Vector3(50f, 248.5f, -5f);
            FindObjectOfType<Player_R2>().rb.velocity = new Vector3(0f, 0f, 0f);

            FindObjectOfType<Ball>().rb.velocity = new Vector3(0f, 0f, 0f);

            // Only the 500 and 400 screens zero both goal counters, so a match started from them
            // begins at 0 to 0, while 250, 150 and 100 keep the score.
            FindObjectOfType<Goll_L>().Sofer_Goll = 0f;
            FindObjectOfType<Goll_R>().Sofer_Goll = 0f;

            E1 = true;
            camera.orthographicSize = 6.3f;
            // Stamina is refilled to 100 only on the 500 and 100 screens.
            FindObjectOfType<Player_L>().StaminaNow = 100f;
            FindObjectOfType<Player_L2>().StaminaNow = 100f;
            FindObjectOfType<Player_R>().StaminaNow = 100f;
            FindObjectOfType<Player_R2>().StaminaNow = 100f;
        }
        if (X == 400)
        {
            text.text = "Play";
            FindObjectOfType<Player_L>().transform.position = new Vector3(-5f, 248.8f, -5f);
            FindObjectOfType<Player_L>().rb.velocity = new Vector3(0f, 0f, 0f);
            FindObjectOfType<Player_L2>().transform.position = new Vector3(-50f, 248.5f, -5f);
            FindObjectOfType<Player_L2>().rb.velocity = new Vector3(0f, 0f, 0f);

            FindObjectOfType<Player_R>().transform.position = new Vector3(5f, 248.8f, -5f);
            FindObjectOfType<Player_R>().rb.velocity = new Vector3(0f, 0f, 0f);
            FindObjectOfType<Player_R2>().transform.position = new Vector3(50f, 248.5f, -5f);
            FindObjectOfType<Player_R2>().rb.velocity = new Vector3(0f, 0f, 0f);

            FindObjectOfType<Ball>().rb.velocity = new Vector3(0f, 0f, 0f);

            FindObjectOfType<Goll_L>().Sofer_Goll = 0f;
            FindObjectOfType<Goll_R>().Sofer_Goll = 0f;

            E1 = true;
            camera.orthographicSize = 6.3f;
        }
        if (X == 250)
        {
            text.text = "OK";
            FindObjectOfType<Player_L>().transform.position = new Vector3(-4.75f, 250.5f, -5f);
            FindObjectOfType<Player_L>().rb.velocity = new Vector3(0f, 0f, 0f);
            FindObjectOfType<Player_L2>().transform.position = new Vector3(-50f, 248.5f, -5f);
            FindObjectOfType<Player_L2>().rb.velocity = new Vector3(0f, 0f, 0f);

            FindObjectOfType<Player_R>().transform.position = new Vector3(6.25f, 250.5f, -5f);
            FindObjectOfType<Player_R>().rb.velocity = new Vector3(0f, 0f, 0f);
            FindObjectOfType<Player_R2>().transform.position = new Vector3(50f, 248.5f, -5f);
            FindObjectOfType<Player_R2>().rb.velocity = new Vector3(0f, 0f, 0f);

            FindObjectOfType<Ball>().rb.velocity = new Vector3(0f, 0f, 0f);
            E1 = true;
            camera.orthographicSize = 6.3f;
        }
        if (X == 150)
        {
            text.text = "OK";
            FindObjectOfType<Player_L>().transform.position = new Vector3(-5f, 248.8f, -5f);
            FindObjectOfType<Player_L>().rb.velocity = new Vector3(0f, 0f, 0f);
            FindObjectOfType<Player_L2>().transform.position = new Vector3(-50f, 248.5f, -5f);
            FindObjectOfType<Player_L2>().rb.velocity = new Vector3(0f, 0f, 0f);

            FindObjectOfType<Player_R>().transform.position = new Vector3(5f, 248.8f, -5f);
            FindObjectOfType<Player_R>().rb.velocity = new Vector3(0f, 0f, 0f);
            FindObjectOfType<Player_R2>().transform.position = new Vector3(50f, 248.5f, -5f);
            FindObjectOfType<Player_R2>().rb.velocity = new Vector3(0f, 0f, 0f);

            FindObjectOfType<Ball>().rb.velocity = new Vector3(0f, 0f, 0f);
            E1 = true;
            camera.orthographicSize = 6.3f;
        }
        if (X == 100)
        {
            text.text = "OK";
            FindObjectOfType<Player_L>().transform.position = new Vector3(-5f, 248.8f, -5f);
            FindObjectOfType<Player_L>().rb.velocity = new Vector3(0f, 0f, 0f);
            FindObjectOfType<Player_L2>().transform.position = new Vector3(-50f, 248.5f, -5f);
            FindObjectOfType<Player_L2>().rb.velocity = new Vector3(0f, 0f, 0f);

            FindObjectOfType<Player_R>().transform.position = new Vector3(5f, 248.8f, -5f);
            FindObjectOfType<Player_R>().rb.velocity = new Vector3(0f, 0f, 0f);
            FindObjectOfType<Player_R2>().transform.position = new Vector3(50f, 248.5f, -5f);
            FindObjectOfType<Player_R2>().rb.velocity = new Vector3(0f, 0f, 0f);

            FindObjectOfType<Ball>().rb.velocity = new Vector3(0f, 0f, 0f);
            E1 = true;
            camera.orthographicSize = 6.3f;
            FindObjectOfType<Player_L>().StaminaNow = 100f;
            FindObjectOfType<Player_L2>().StaminaNow = 100f;
            FindObjectOfType<Player_R>().StaminaNow = 100f;
            FindObjectOfType<Player_R2>().StaminaNow = 100f;
        }
        if (X == 0)
        {
            text.text = "";
            // Runs only on the first fixed step at 0, because the block clears E1. In multiplayer
            // the four players line up at x -10, -5, 5 and 10; otherwise the two main players go
            // to -5 and 5.
            if (E1 == true)
            {
                if (FindObjectOfType<TAFRIT>().Multiplayer == true)
                {
                    FindObjectOfType<Player_L>().transform.position = new Vector3(-10f, 0f, -5f);
                    FindObjectOfType<Player_L2>().transform.position = new Vector3(-5f, 0f, -5f);

                    FindObjectOfType<Player_R>().transform.position = new Vector3(5f, 0f, -5f);
                    FindObjectOfType<Player_R2>().transform.position = new Vector3(10f, 0f, -5f);
                }
                else
                {
                    FindObjectOfType<Player_L>().transform.position = new Vector3(-5f, 0f, -5f);
                    FindObjectOfType<Player_R>().transform.position = new Vector3(5f, 0f, -5f);
                }
                E1 = false;
            }

            // World 1 and 3 give size 9, and 2 and 4 give 20. Any other World keeps the last size,
            // which is 6.3 when coming from a menu screen.
            if (FindObjectOfType<TAFRIT>().World == 1)
            {
                camera.orthographicSize = 9f;
            }
            if (FindObjectOfType<TAFRIT>().World == 2)
            {
                camera.orthographicSize = 20f;
            }
            if (FindObjectOfType<TAFRIT>().World == 3)
            {
                camera.orthographicSize = 9f;
            }
            if (FindObjectOfType<TAFRIT>().World == 4)
            {
                camera.orthographicSize = 20f;
            }
        }
    }
    public void OK()
    {
        // Each test reads MIKUM_P_Y rather than X, so setting X in one branch cannot make a later
        // test match. One press moves one step: 500 to 400, 400 to 250, and so on down to 0. If
        // none matches, X still holds the value copied in the last fixed step, and that value is
        // passed on.
        if (FindObjectOfType<MIKUM>().MIKUM_P_Y == 500) X = 400;
        if (FindObjectOfType<MIKUM>().MIKUM_P_Y == 400)
        {
            X = 250;
            int D = Random.Range(1, 4);
        }
        if (FindObjectOfType<MIKUM>().MIKUM_P_Y == 250) X = 150;
        if (FindObjectOfType<MIKUM>().MIKUM_P_Y == 150) X = 100;
        if (FindObjectOfType<MIKUM>().MIKUM_P_Y == 100)
        {
            // Leaving the last screen stops the ball, plays the sound and moves this GameManager's
            // own object to (0, 0, -5).
            X = 0;
            FindObjectOfType<Ball>().rb.velocity = new Vector3(0f, 0f, 0f);
            FindObjectOfType<SOUND>().PlayRRRRRSound();
            transform.position = new Vector3(0f, 0f, -5f);
        }
        FindObjectOfType<MIKUM>().MIKUM_O(X);

        float F = FindObjectOfType<XLV_Soccer>().transform.position.y;
    }
    /// <summary>
    /// Mirrors OK in reverse; at 500, X keeps its last value. At 400 Back first turns Settings
    /// off, and from the menu without it steps back to 500.
    /// </summary>
    public void Back()
    {
        // The Settings test must run before the next line clears the flag. If the two were
        // swapped, one press with Settings on would both close Settings and leave the 400 screen.
        if (FindObjectOfType<MIKUM>().MIKUM_P_Y == 400 && !FindObjectOfType<MIKUM>().Settings) X = 500;
        if (FindObjectOfType<MIKUM>().MIKUM_P_Y == 400) FindObjectOfType<MIKUM>().Settings = false;

        if (FindObjectOfType<MIKUM>().MIKUM_P_Y == 250) X = 400;
        if (FindObjectOfType<MIKUM>().MIKUM_P_Y == 150) X = 250;
        if (FindObjectOfType<MIKUM>().MIKUM_P_Y == 100) X = 150;
        // From play, Back goes to 100 and stops the ball; if MIKUM_P_Y then reads 100, FixedUpdate
        // parks the players and refills stamina.
        if (FindObjectOfType<MIKUM>().MIKUM_P_Y == 0)
        {
            X = 100;
            FindObjectOfType<Ball>().rb.velocity = new Vector3(0f, 0f, 0f);
        }
        FindObjectOfType<MIKUM>().MIKUM_O(X);
    }
    public void ResetGame()
    {
        // When Goll_L reaches Matara, the message credits the right side by the P_R name, or tells
        // a Sofer 1 or 3 player they lost; Goll_R below is the mirror case. Sofer values outside 1
        // to 4 leave text1 unchanged.
        if (FindObjectOfType<Goll_L>().Sofer_Goll >= FindObjectOfType<MATARA>().Matara)
        {
            if (FindObjectOfType<Button_Manager>().Sofer == 1) { text1.text = "YOU LOST"; }
            if (FindObjectOfType<Button_Manager>().Sofer == 2) { text1.text = FindObjectOfType<PlayerManager>().P_R.text + " WIN!"; }
            if (FindObjectOfType<Button_Manager>().Sofer == 3) { text1.text = "YOU LOST!"; }
            if (FindObjectOfType<Button_Manager>().Sofer == 4) { text1.text = FindObjectOfType<PlayerManager>().P_R.text + " WIN!"; }

        }
        // Both tests can pass in one call, and then this second block overwrites the message.
        if (FindObjectOfType<Goll_R>().Sofer_Goll >= FindObjectOfType<MATARA>().Matara)
        {
            if (FindObjectOfType<Button_Manager>().Sofer == 1) { text1.text = "YOU WIN!"; }
            if (FindObjectOfType<Button_Manager>().Sofer == 2) { text1.text = FindObjectOfType<PlayerManager>().P_L.text + " WIN!"; }
            if (FindObjectOfType<Button_Manager>().Sofer == 3) { text1.text = "YOU WIN!"; }
            if (FindObjectOfType<Button_Manager>().Sofer == 4) { text1.text = FindObjectOfType<PlayerManager>().P_L.text + " WIN!"; }
        }
        // Scores are zeroed whether or not either side reached Matara, so calling this mid-match
        // also clears the score.
        FindObjectOfType<Goll_L>().Sofer_Goll = 0f;
        FindObjectOfType<Goll_R>().Sofer_Goll = 0f;
        FindObjectOfType<MIKUM>().MIKUM_O(500f);
    }

}
