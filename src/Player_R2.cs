/*
 * Drives one physics-controlled player and, when Robot is set, its computer control. Each fixed
 * step turns the P_ attributes and current stamina into speed, shot strength, jump force and mass.
 * It then checks the ground with a downward raycast and moves the body from numeric-keypad input
 * or from rules that read the Ball, Player_L and TAFRIT's SHAAR_R. StaminaNow regenerates every
 * step and is spent by Jump, MoveR and MoveL, and BITZUIM, derived from it, scales speed, shots
 * and jumps. Ball contact in OnCollisionEnter2D uses the Shot_X and Shot_Y values from the latest
 * FixedUpdate.
 */
using UnityEngine;
using UnityEngine.UI;

public class Player_R2 : MonoBehaviour
{
    /// <summary>
    /// Height threshold for the robot's move-left rule, re-rolled in FixedUpdate within 3.9 to 4.5.
    /// </summary>
    float random = 4.5f;

    public float Level;

    public float P_Speed;
    public float P_Agility;
    public float P_Shot;
    public float P_Defend;
    public float P_Jump;
    public float P_Mass;
    public float P_stamina;
    public float P_mentality;
    public float P_BallControl;

    public string PlayStyle;
    public float Boost;

    public float Speed;
    public Rigidbody2D rb;

    float Shot_X;
    float Shot_Y;
    float jump;

    bool jump1;

    public string StaminaMode;

    /// <summary>
    /// Capped at 100 before each regeneration step, so it can end a step slightly above 100; it has
    /// no lower clamp.
    /// </summary>
    public float StaminaNow;

    /// <summary>
    /// Stamina multiplier chosen by StaminaMode; an unrecognised mode leaves the last value in
    /// place.
    /// </summary>
    public float BITZUIM;

    /// <summary>
    /// Set by OnClick and cleared only once the raycast finds no ground, so a click keeps
    /// triggering jumps until the player is airborne.
    /// </summary>
    public bool OnClickJump;

    public float groundCheckDis;
    public bool isOnGround;
    public LayerMask groundLayer;

    public SpriteRenderer sp;
    public Animator anim;
    public Animator anim2;

    public All_Player All_Player;

    public SpriteRenderer sr_Body;
    public Color Color_Body;
    public SpriteRenderer sr_Garment;
    public Color Color_Garment;
    public SpriteRenderer sr_Hair;
    public Color Color_Hair;

    public bool Robot;

    public bool Jump1;
    public bool MoveR1;
    public bool MoveL1;

    public bool SuperShots;

    /// <summary>
    /// Raised by 30 per release of the 5 key, drained by 0.25 per fixed step and kept within 0 to
    /// 100.
    /// </summary>
    public float MAD;

    // Start is called before the first frame update
    void Start()
    {
        All_Player.enabled = true;

        // Falls back to anim2 when no animator was assigned, so the SetBool calls later have a
        // target.
        if (anim == null)
        {
            anim = anim2;
        }
        anim.enabled = true;
        anim2.enabled = true;
    }

    // Update is called once per frame
    void FixedUpdate()
    {

        if (anim == null)
        {
            anim = anim2;
        }

        // Colours are reapplied every step, so changes to the Color_ fields show on the next step.
        sr_Body.color = Color_Body;
        sr_Garment.color = Color_Garment;
        sr_Hair.color = Color_Hair;

        // Economy: BITZUIM is StaminaNow/100 with a 0.7 floor, so 80 stamina gives 0.8.
        if (StaminaMode == "Economy")
        {
            if (StaminaNow > 100)
            {
                StaminaNow = 100;
            }

            // Regeneration scales with P_stamina: P_stamina 50 adds 0.04 per step.
            StaminaNow += 0.0008f * P_stamina;

            BITZUIM = StaminaNow / 100;
            if (BITZUIM < 0.7f)
            {
                BITZUIM = 0.7f;
            }

            // These threshold overrides come last and win over the formula: 60 stamina gives 0.7
            // and 40 gives 0.5.
            if (StaminaNow < 70)
            {
                BITZUIM = 0.7f;
            }
            if (StaminaNow < 50)
            {
                BITZUIM = 0.5f;
            }
        }
        // Lite scales by 0.85 but jumps to 1 above 95: 90 stamina gives 0.765, 96 gives 1.
        if (StaminaMode == "Lite")
        {
            if (StaminaNow > 100)
            {
                StaminaNow = 100;
            }

            StaminaNow += 0.0008f * P_stamina;

            BITZUIM = (StaminaNow / 100) * 0.85f;
            if (StaminaNow > 95)
            {
                BITZUIM = 1;
            }
            if (BITZUIM < 0.7f)
            {
                BITZUIM = 0.7f;
            }

            if (StaminaNow < 70)
            {
                BITZUIM = 0.7f;
            }
            if (StaminaNow < 50)
            {
                BITZUIM = 0.5f;
            }

        }
        // Max scales by 1.2: 90 stamina gives 1.08.
        if (StaminaMode == "Max")
        {
            if (StaminaNow > 100)
            {
                StaminaNow = 100;
            }

            StaminaNow += 0.0008f * P_stamina;

            BITZUIM = (StaminaNow / 100) * 1.2f;
            if (BITZUIM < 0.7f)
            {
                BITZUIM = 0.7f;
            }

            if (StaminaNow < 70)
            {
                BITZUIM = 0.7f;
            }
            if (StaminaNow < 50)
            {
                BITZUIM = 0.5f;
            }

        }
        // OverMax scales by 1.5: 100 stamina gives 1.5.
        if (StaminaMode == "OverMax")
        {
            if (StaminaNow > 100)
            {
                StaminaNow = 100;
            }

            StaminaNow += 0.0008f * P_stamina;

            BITZUIM = (StaminaNow / 100) * 1.5f;
            if (BITZUIM < 0.7f)
            {
                BITZUIM = 0.7f;
            }

            if (StaminaNow < 70)
            {
                BITZUIM = 0.7f;
            }
            if (StaminaNow < 50)
            {
                BITZUIM = 0.5f;
            }
        }

        //---------------------------------------//

        Speed = (P_Agility / 1.4f) * BITZUIM;
        // Recomputed from scratch every step: P_Shot 60 at BITZUIM 1 gives Shot_X 300 and Shot_Y
        // 210, and Agility 70 gives Speed 50.
        Shot_X = P_Shot * 5 * BITZUIM;
        Shot_Y = P_Shot * 3.5f * BITZUIM;
        // Uses Boost from the previous step, because Boost is reassigned at the end of
        // FixedUpdate.
        rb.mass = P_Mass * 0.8f * Boost;
        // Stamina only scales jumps between half and full strength: P_Jump 10 gives 100 at BITZUIM
        // 1 and 75 at 0.5.
        jump = (P_Jump * 5 + 50) * ((BITZUIM / 2) + 0.5f);

        // Weighted sum in which P_BallControl is divided by 5, not 100: all other attributes at
        // 100 and P_BallControl 5 give 19+14+15+8+19+3+15+7 = 100.
        Level = ((P_Speed / 100) * 19) + ((P_Agility / 100) * 14) + ((P_Shot / 100) * 15) + ((P_Defend / 100) * 8)
            + ((P_Jump / 100) * 19) + ((P_Mass / 100) * 3) + ((P_stamina / 100) * 15) + ((P_BallControl / 5) * 7);

        // Triples horizontal shot power and slightly lowers vertical.
        if (SuperShots)
        {
            Shot_X = P_Shot * 15 * BITZUIM;
            Shot_Y = P_Shot * 3.25f * BITZUIM;
        }

        if (PlayStyle == "Mega Strong")
        {
            // Replaces the 0.8 mass factor with 1.2.
            rb.mass = P_Mass * 1.2f * Boost;
        }

        //---------------------------------------//

        RaycastHit2D Ground = Physics2D.Raycast(transform.position, Vector2.down, groundCheckDis,groundLayer);

        Debug.DrawRay(transform.position, Vector2.down * groundCheckDis, Color.red);

        // Leaving the ground also drops any pending click jump.
        if (Ground.collider == null)
        {
            isOnGround = false;
            OnClickJump = false;
        }
        else
        {
            isOnGround = true;
        }

        //---------------------------------------//

        if (Input.GetKey(KeyCode.Keypad8) == true || OnClickJump == true)
        {
            // Jump repeats the ground check itself, so robot calls are safe in the air.
            if (isOnGround == true)
            {
                Jump();
            }
        }

        // With both keys held, both moves run in the same step.
        if (Input.GetKey(KeyCode.Keypad6) == true)
        {
            MoveR();
        }
        if (Input.GetKey(KeyCode.Keypad4) == true)
        {
            MoveL();
        }


        // The Ball's E1 flag is consumed here when WhatCGO matches this object's name. MAD above
        // 80 gives PFinishR = P_Shot/4+25 (P_Shot 60 gives 40), below 80 gives 0, and exactly 80
        // leaves it unchanged.
        if (FindObjectOfType<Ball>().WhatCGO == name && FindObjectOfType<Ball>().E1 == true)
        {
            FindObjectOfType<Ball>().E1 = false;

            if (MAD > 80)
            {
                FindObjectOfType<Ball>().PFinishR = P_Shot / 4 + 25;
            }

            if (MAD < 80)
            {
                FindObjectOfType<Ball>().PFinishR = 0;
            }
        }

        // Drain happens after the check, so the value raised by the 5 key in Update is read first.
        MAD -= 0.25f;

        if (MAD < 0)
        {
            MAD = 0;
        }
        if (MAD > 100)
        {
            MAD = 100;
        }

        // True on every physics step while the rounded game time is a multiple of 5, so the value
        // is re-rolled many times in that window.
        if (Mathf.Round(Time.time) % 5 == 0)
        {
            random = Random.Range(3.9f, 4.5f);
        }
        // When Sofer is 4 the rules differ: the move-left rule fires with a 1-in-4 chance, one
        // extra move-right rule is added, and a ball at x 0 only cancels moving right.
        if (FindObjectOfType<Button_Manager>().Sofer == 4)
        {

            if (Robot == true)
            {
                // Jumps when the position projected half a velocity ahead is within 5 of the ball
                // and the ball's projected height is above -1.5.
                if (Vector2.Distance(transform.position + new Vector3(rb.velocity.x / 2, rb.velocity.y / 2, 0), FindObjectOfType<Ball>().transform.position) < 5 &&
                    ((FindObjectOfType<Ball>().transform.position.y + FindObjectOfType<Ball>().rb.velocity.y / 3) > -1.5f))
                {
                    Jump1 = true;
                }

                // Random.Range with ints returns 0 to 3, so this rule fires on about one step in
                // four.
                if ((FindObjectOfType<Ball>().transform.position.y < random) && transform.position.x + rb.velocity.x / 3 > (FindObjectOfType<Ball>().transform.position.x + 0.5f + FindObjectOfType<Ball>().rb.velocity.x / 2) && Random.Range(0, 4) == 1)
                {
                    MoveL1 = true;
                }

                // Moves right when far (over 10) from a ball that is above height 0.
                if (FindObjectOfType<Ball>().transform.position.y > 0 && FindObjectOfType<Ball>().rb.velocity.x < 30 && Vector2.Distance(transform.position, FindObjectOfType<Ball>().transform.position) > 10)
                {
                    MoveR1 = true;
                }



                if (FindObjectOfType<Ball>().rb.velocity.x < -2)
                {
                    if (FindObjectOfType<Player_L>().transform.position.x > transform.position.x && FindObjectOfType<Ball>().transform.position.y < 4)
                    {
                        MoveL1 = true;
                    }

                    // Only in this branch: counters leftward speed above 30 while the ball is not
                    // falling fast.
                    if (FindObjectOfType<Ball>().rb.velocity.y > -1 && rb.velocity.x < -30)
                    {
                        MoveR1 = true;
                    }

                }

                // Rules run in order, and later blocks overwrite earlier flags. Here the player
                // chases a ball ahead, except near SHAAR_R or past its x minus 1.
                if (transform.position.x < FindObjectOfType<Ball>().transform.position.x + 0.5f)
                {
                    MoveR1 = true;
                    MoveL1 = false;
                    if (FindObjectOfType<TAFRIT>().SHAAR_R.transform.position.x - 1 < transform.position.x)
                    {
                        MoveR1 = false;
                        MoveL1 = false;
                    }
                    if (Vector2.Distance(FindObjectOfType<TAFRIT>().SHAAR_R.transform.position + new Vector3(-1, 0, 0), transform.position) < 5)//Shaar R
                    {
                        MoveL1 = false;
                        MoveR1 = false;
                    }
                }

                // Past SHAAR_R's x minus 1 the player heads back left, stopping once within 1 of
                // that point.
                if (FindObjectOfType<TAFRIT>().SHAAR_R.transform.position.x - 1 < transform.position.x)
                {
                    MoveL1 = true;
                    MoveR1 = false;
                    if (Vector2.Distance(FindObjectOfType<TAFRIT>().SHAAR_R.transform.position + new Vector3(-1, 0, 0), transform.position) < 1)//Shaar R
                    {
                        MoveL1 = false;
                        MoveR1 = false;
                    }
                }

                if (FindObjectOfType<Ball>().transform.position.x == 0)
                {
                    MoveR1 = false;
                }

                // Conflicting flags cancel, so the player holds still rather than calling both
                // moves.
                if (MoveL1 == true && MoveR1 == true)
                {
                    MoveL1 = false;
                    MoveR1 = false;
                }
                if(Jump1 == true)
                {
                    Jump();
                }
                if (MoveR1 == true)
                {
                    MoveR();
                }
                if (MoveL1 == true)
                {
                    MoveL();
                }

                // Flags are cleared after use, so each step decides afresh.
                Jump1 = false;
                MoveR1 = false;
                MoveL1 = false;
            }

        }
        else
        {
            //------------------------------------------------------------/
            if (Robot == true)
            {
                // Same rule order without the random gate and the extra move-right rule.
                if (Vector2.Distance(transform.position + new Vector3(rb.velocity.x / 2, rb.velocity.y / 2, 0), FindObjectOfType<Ball>().transform.position) < 5 &&
                    ((FindObjectOfType<Ball>().transform.position.y + FindObjectOfType<Ball>().rb.velocity.y / 3) > -1.5f))
                {
                    Jump1 = true;
                }

                if ((FindObjectOfType<Ball>().transform.position.y < random) && transform.position.x + rb.velocity.x / 3 > (FindObjectOfType<Ball>().transform.position.x + 0.5f + FindObjectOfType<Ball>().rb.velocity.x / 2))
                {
                    MoveL1 = true;
                }

                if (FindObjectOfType<Ball>().transform.position.y > 0 && FindObjectOfType<Ball>().rb.velocity.x < 30 && Vector2.Distance(transform.position, FindObjectOfType<Ball>().transform.position) > 10)
                {
                    MoveR1 = true;
                }



                if (FindObjectOfType<Ball>().rb.velocity.x < -2)
                {
                    if (FindObjectOfType<Player_L>().transform.position.x > transform.position.x && FindObjectOfType<Ball>().transform.position.y < 4)
                    {
                        MoveL1 = true;
                    }

                }

                if (transform.position.x < FindObjectOfType<Ball>().transform.position.x + 0.5f)
                {
                    MoveR1 = true;
                    MoveL1 = false;
                    if (FindObjectOfType<TAFRIT>().SHAAR_R.transform.position.x - 1 < transform.position.x)
                    {
                        MoveR1 = false;
                        MoveL1 = false;
                    }
                    if (Vector2.Distance(FindObjectOfType<TAFRIT>().SHAAR_R.transform.position + new Vector3(-1, 0, 0), transform.position) < 5)//Shaar R
                    {
                        MoveL1 = false;
                        MoveR1 = false;
                    }
                }

                if (FindObjectOfType<TAFRIT>().SHAAR_R.transform.position.x - 1 < transform.position.x)
                {
                    MoveL1 = true;
                    MoveR1 = false;
                    if (Vector2.Distance(FindObjectOfType<TAFRIT>().SHAAR_R.transform.position + new Vector3(-1, 0, 0), transform.position) < 1)//Shaar R
                    {
                        MoveL1 = false;
                        MoveR1 = false;
                    }
                }

                // In this branch a ball at x 0 sends the player left.
                if (FindObjectOfType<Ball>().transform.position.x == 0)
                {
                    MoveL1 = true;
                    MoveR1 = false;
                }

                if (MoveL1 == true && MoveR1 == true)
                {
                    MoveL1 = false;
                    MoveR1 = false;
                }
                if (Jump1 == true)
                {
                    Jump();
                }
                if (MoveR1 == true)
                {
                    MoveR();
                }
                if (MoveL1 == true)
                {
                    MoveL();
                }

                Jump1 = false;
                MoveR1 = false;
                MoveL1 = false;
            }
        }
        jump1 = false;

        // Horizontal speed above 1 in either direction drives the Run animation.
        if (rb.velocity.x > 1 || rb.velocity.x < -1)
        {
            anim.SetBool("Run", true);
        }
        else
        {
            anim.SetBool("Run", false);
        }

        if (isOnGround == false)
        {
            anim.SetBool("Jump", true);
        }
        else
        {
            anim.SetBool("Jump", false);
        }
        //----------------------//

        SpeedLimit();

        //----------------------//
        if (P_mentality == 0)
        {
            // P_mentality 0 gives 1.05 on positive x and 0.9 otherwise, 1 gives 1, and 2 gives 0.9
            // on positive x and 1.2 otherwise; any other value keeps the previous Boost.
            if (transform.position.x > 0)
            {
                Boost = 1.05f;
            }
            else
            {
                Boost = 0.9f;
            }
        }
        if (P_mentality == 1)
        {
            if (transform.position.x < 0)
            {
                Boost = 1f;
            }
            else
            {
                Boost = 1f;
            }
        }
        if (P_mentality == 2)
        {
            if (transform.position.x > 0)
            {
                Boost = 0.9f;
            }
            else
            {
                Boost = 1.2f;
            }
        }
        // Exactly x 0 resets to 1 regardless of mentality.
        if (transform.position.x == 0)
        {
            Boost = 1f;
        }

    }
    public void Update()
    {
        // Key releases are per-frame events, so they are read in Update rather than FixedUpdate.
        if (Input.GetKeyUp("5"))
        {
            MAD += 30;
        }
    }
    public void OnClick()
    {
        OnClickJump = true;
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        // Holding Keypad5 suppresses the shot; otherwise the ball is pushed up and to the left.
        if (collision.collider.gameObject.name == "Ball" && Input.GetKey(KeyCode.Keypad5) == false)
        {
            if (PlayStyle == "Power Shot")
            {
                // Power Shot adds 10% vertical and 30% horizontal.
                FindObjectOfType<Ball>().rb.velocity += Vector2.up * Shot_Y * Time.deltaTime * 1.1f;
                FindObjectOfType<Ball>().rb.velocity += Vector2.left * Shot_X * Time.deltaTime * 1.3f;
            }
            else
            {
                FindObjectOfType<Ball>().rb.velocity += Vector2.up * Shot_Y * Time.deltaTime;
                FindObjectOfType<Ball>().rb.velocity += Vector2.left * Shot_X * Time.deltaTime;
            }

        }
        // Touching another player's body gives a small upward push.
        if ((collision.collider.gameObject.tag == "PlayerR" || collision.collider.gameObject.tag == "PlayerL"))
        {
            anim.SetBool("Jump", true);

            rb.velocity += Vector2.up * 50 * Time.deltaTime;
        }

    }
    public void Jump()
    {
        if (isOnGround == true)
        {
            // Boost scales jumps mildly: Boost 1.2 gives factor 1.05, 0.9 gives 0.975.
            rb.velocity += Vector2.up * jump * Time.deltaTime * (Boost / 4 + 0.75f);
            // Cost grows with the square of BITZUIM: 3 at 1, 6.75 at 1.5.
            StaminaNow -= 3 * BITZUIM * BITZUIM;

            jump1 = true;

            // Jumping while faster than P_Speed/16 sideways trims horizontal speed by a factor of
            // 1.2.
            if (rb.velocity.x > P_Speed / 16 || rb.velocity.x < -P_Speed / 16)
            {
                rb.velocity = new Vector2(rb.velocity.x / 1.2f, rb.velocity.y);
            }
        }
    }
    public void MoveR()
    {
        PlayStyleSpecialAgility("R");

        // The airborne cut writes into Speed itself, so air control is Speed/4.5 against Speed/1.5
        // on the ground; FixedUpdate restores Speed next step.
        if (isOnGround == false)
        {
            Speed = (Speed / 1.5f) / 2;
        }

        rb.velocity += Vector2.right * (Speed / 1.5f) * Time.deltaTime * Boost;
        StaminaNow -= 0.1f * BITZUIM * BITZUIM;
    }
    public void MoveL()
    {
        PlayStyleSpecialAgility("L");

        if (isOnGround == false)
        {
            Speed = (Speed / 1.5f) / 2;
        }
        rb.velocity += Vector2.left * (Speed / 1.5f) * Time.deltaTime * Boost;
        StaminaNow -= 0.1f * BITZUIM * BITZUIM;
    }

    /// <summary>
    /// With Special Agility, any velocity against the requested direction is zeroed first, so turns
    /// are instant.
    /// </summary>
    public void PlayStyleSpecialAgility(string X)
    {
        if (PlayStyle == "Special Agility")
        {
            if (X == "L")
            {
                if (rb.velocity.x > 0)
                {
                    rb.velocity = new Vector2(0, rb.velocity.y);
                }
            }
            if (X == "R")
            {
                if (rb.velocity.x < 0)
                {
                    rb.velocity = new Vector2(0, rb.velocity.y);
                }
            }
        }
    }

    /// <summary>
    /// Over the limit, speed is divided by 1.2 each step rather than clamped. The limits are
    /// asymmetric: P_Speed 80, P_Defend 40 and Boost 1 give about -10 leftwards and 8.57 rightwards
    /// outside Super Speed.
    /// </summary>
    public void SpeedLimit()
    {
        if (PlayStyle == "Super Speed")
        {
            if (rb.velocity.x < -(P_Speed * Boost) / 7 || rb.velocity.x > ((P_Speed + P_Defend) / 2 * Boost) / 7)
            {
                rb.velocity = new Vector2(rb.velocity.x  / 1.2f, rb.velocity.y);
            }
        }
        else
        {
            if (rb.velocity.x < -(P_Speed * Boost) / 8 || rb.velocity.x > ((P_Speed + P_Defend) / 2) / 7)
            {
                rb.velocity = new Vector2(rb.velocity.x / 1.2f, rb.velocity.y);
            }
        }

    }
}
