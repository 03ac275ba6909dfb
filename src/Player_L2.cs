/*
 * Simulates one player on every physics step. The stamina mode turns StaminaNow into the
 * multiplier BITZUIM, which scales run speed, shot strength and jump force. A downward raycast
 * gates jumping, and the keys y, j and g, the OnClick latch or the Robot rules call Jump, MoveR
 * and MoveL; each adds velocity and spends stamina. Touching the object named "Ball" pushes the
 * scene's Ball right and up. Boost is set last in each FixedUpdate from P_mentality and the
 * player's half of the field, and the next step uses it for mass, movement and the speed cap.
 */
using UnityEngine;

public class Player_L2 : MonoBehaviour
{
    /// <summary>
    /// This is recomputed on every step as a weighted sum of the stats. With each stat at 100 and
    /// P_BallControl at 5, the terms are 19+14+15+8+19+3+15+7 = 100.
    /// </summary>
    public float Level;
    //Stats&Special
    public float P_Speed;
    public float P_Agility;
    public float P_Shot;
    public float P_Defend;
    public float P_Jump;
    public float P_Mass;
    public float P_stamina;
    public float P_mentality; // 0 = to day 2 = Team Fight 1 = not today
    public float P_BallControl;
    public string PlayStyle;
    /// <summary>
    /// The value written at the end of FixedUpdate is the one that the following step's mass,
    /// moves, jump and speed cap use.
    /// </summary>
    public float Boost;

    /// <summary>
    /// This is rebuilt from P_Agility on every step. MoveR and MoveL divide it by 3 while airborne,
    /// so holding both keys in the air cuts it twice in one step.
    /// </summary>
    public float Speed;
    public Rigidbody2D rb;
    private float Shot_X;
    private float Shot_Y;
    private float jump;
    private bool jump1;
    /// <summary>
    /// The code reacts only to "Economy", "Lite", "Max" and "OverMax". With any other string,
    /// StaminaNow never regenerates and BITZUIM keeps its last value.
    /// </summary>
    public string StaminaMode;
    public float StaminaNow;
    public float BITZUIM;
    /// <summary>
    /// OnClick sets this flag, and only a miss of the ground ray clears it. Once clicked, Jump
    /// keeps firing until the player has left the ground.
    /// </summary>
    public bool OnClickJump;
    public float groundCheckDis;
    public bool isOnGround;
    public LayerMask groundLayer;
    private float random = 4.5f;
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
    /// The shot meter is clamped to 0..100 in FixedUpdate. Update can push it past 100 until the
    /// next physics step.
    /// </summary>
    public float MAD;
    void Start()
    {
        All_Player.enabled = true;
        if (anim == null)
        {
            anim = anim2;
        }
        anim.enabled = true;
        anim2.enabled = true;
    }

    /// <summary>
    /// The release is polled here because GetKeyUp is true only during the frame the key goes up,
    /// and a physics step may not run in that frame. Each release of h adds 30.
    /// </summary>
    public void Update()
    {
        if (Input.GetKeyUp("h"))
        {
            MAD = MAD + 30;
        }
    }
    void FixedUpdate()
    {
        if (anim == null)
        {
            anim = anim2;
        }

        sr_Body.color = Color_Body;
        sr_Garment.color = Color_Garment;
        sr_Hair.color = Color_Hair;


        // StaminaNow is clamped to 100 before regeneration is added, so it can end a step slightly
        // above 100. Regeneration is 0.0008 × P_stamina per step, which is 0.04 for P_stamina 50.
        // In this mode, StaminaNow 85 gives a BITZUIM of 0.85.
        if (StaminaMode == "Economy")
        {
            if (StaminaNow > 100)
            {
                StaminaNow = 100;
            }

            StaminaNow = StaminaNow + 0.0008f * P_stamina;
            BITZUIM = StaminaNow / 100;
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

        if (StaminaMode == "Lite")
        {
            if (StaminaNow > 100)
            {
                StaminaNow = 100;
            }

            StaminaNow = StaminaNow + 0.0008f * P_stamina;
            // At StaminaNow 90 the result is 0.765, and at 96 it is 1. From 70 up to about 82.4,
            // the 0.7 floor applies.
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

        //Max
        if (StaminaMode == "Max")
        {
            if (StaminaNow > 100)
            {
                StaminaNow = 100;
            }

            StaminaNow = StaminaNow + 0.0008f * P_stamina;
            // At 90 the result is 1.08 and at 70 it is 0.84. Just under 70 it falls straight to
            // 0.7.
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

        //OverMax
        if (StaminaMode == "OverMax")
        {
            if (StaminaNow > 100)
            {
                StaminaNow = 100;
            }

            StaminaNow = StaminaNow + 0.0008f * P_stamina;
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

        Speed = (P_Agility / 1.4f) * BITZUIM;
        Shot_X = P_Shot * 5f * BITZUIM;
        Shot_Y = P_Shot * 3.5f * BITZUIM;
        rb.mass = (P_Mass * 0.8f) * Boost;
        // The jump force runs from 75% of its base at BITZUIM 0.5 to 100% at 1. P_Jump 10 gives a
        // base of 100, so the force is 75 when exhausted.
        jump = ((P_Jump * 5) + 50) * ((BITZUIM / 2) + 0.5f);
        Level = (P_Speed / 100 * 19) + (P_Agility / 100 * 14) + (P_Shot / 100 * 15) + (P_Defend / 100 * 8) + (P_Jump / 100 * 19) + (P_Mass / 100 * 3) + (P_stamina / 100 * 15) + (P_BallControl / 5 * 7);

        if (SuperShots)
        {
            Shot_X = P_Shot * 15f * BITZUIM;
            Shot_Y = P_Shot * 3.25f * BITZUIM;
        }


        if (PlayStyle == "Mega Strong")
        {
            rb.mass = (P_Mass * 1.2f) * Boost;
        }


        // The ray starts at the object's pivot and hits only colliders on groundLayer. Leaving the
        // ground also drops a pending click jump.
        RaycastHit2D hit = Physics2D.Raycast(transform.position, Vector2.down, groundCheckDis, groundLayer);
        Debug.DrawRay(transform.position, Vector2.down * groundCheckDis, Color.red);
        if (hit.collider == null)
        {
            isOnGround = false;
            OnClickJump = false;
        }
        else
        {
            isOnGround = true;
        }
        if (Input.GetKey("y") || OnClickJump)
        {
            if (isOnGround == true)
            {
                Jump();
            }
        }

        if (Input.GetKey("j"))
        {
            MoveR();
        }

        if (Input.GetKey("g"))
        {
            MoveL();
        }

        //PlayerSCPowerShot1 & 2
        if (FindObjectOfType<Ball>().WhatCGO == transform.name)
        {
            if (FindObjectOfType<Ball>().E1 == true)
            {
                // Only the player whose object name matches Ball.WhatCGO consumes E1. A meter
                // above 80 sets PFinishL to P_Shot/4 + 25, which is 45 for P_Shot 80. Below 80 it
                // becomes 0, and exactly 80 leaves it unchanged.
                FindObjectOfType<Ball>().E1 = false;
                if (MAD > 80)
                {
                    FindObjectOfType<Ball>().PFinishL = P_Shot / 4 + 25;
                }

                if (MAD < 80)
                {
                    FindObjectOfType<Ball>().PFinishL = 0;
                }

            }
        }
        MAD = MAD - 0.25f;
        if (MAD < 0)
        {
            MAD = 0;
        }

        if (MAD > 100)
        {
            MAD = 100;
        }
        // Time.time rounds to a multiple of 5 for about a whole second out of every five. During
        // that window, random is rerolled on every step.
        if (Mathf.Round(Time.time) % 5 == 0)
        {
            random = Random.Range(3.9f, 4.5f);
        }

        // The rules run in order, and later ones overwrite earlier flags. The checks against
        // SHAAR_L near the end therefore win over the chase rules.
        if (Robot)
        {
            if (Vector2.Distance(transform.position + new Vector3(rb.velocity.x / 2, rb.velocity.y / 2, 0), FindObjectOfType<Ball>().transform.position) < 5 && FindObjectOfType<Ball>().transform.position.y + FindObjectOfType<Ball>().rb.velocity.y / 3 > -1.5f)
            {
                Jump1 = true;
            }

            // The Robot chases right while the ball is below the random height and the player,
            // projected a third of its velocity ahead, is left of a point 0.5 behind the ball's x
            // projected half its velocity ahead.
            if (FindObjectOfType<Ball>().transform.position.y < random && transform.position.x + rb.velocity.x / 3 < FindObjectOfType<Ball>().transform.position.x - 0.5f + FindObjectOfType<Ball>().rb.velocity.x / 2)
            {
                MoveR1 = true;
            }

            if (FindObjectOfType<Ball>().transform.position.y > 0 && FindObjectOfType<Ball>().rb.velocity.x > -30f && Vector2.Distance(transform.position, FindObjectOfType<Ball>().transform.position) > 10)
            {
                MoveL1 = true;
            }

            if (FindObjectOfType<Ball>().rb.velocity.x > 2)
            {
                if (FindObjectOfType<Player_R>().transform.position.x < transform.position.x && FindObjectOfType<Ball>().transform.position.y < 4)
                {
                    MoveL1 = true;
                }
            }
           
            // Once level with or past the ball, the Robot heads left, but it stops within one unit
            // of SHAAR_L's x or within 5 of the point one unit to its right.
            if (transform.position.x > FindObjectOfType<Ball>().transform.position.x - 0.5f)
            {
                MoveL1 = true;
                MoveR1 = false;
                if (FindObjectOfType<TAFRIT>().SHAAR_L.transform.position.x + 1 > transform.position.x)
                {
                    MoveL1 = false;
                    MoveR1 = false;
                }
                if (Vector2.Distance(FindObjectOfType<TAFRIT>().SHAAR_L.transform.position + new Vector3(1, 0), transform.position) < 5)
                {
                    MoveR1 = false;
                    MoveL1 = false;
                }
            }

            if (transform.position.x < FindObjectOfType<TAFRIT>().SHAAR_L.transform.position.x + 1)
            {
                MoveR1 = true;
                MoveL1 = false;
                if (Vector2.Distance(FindObjectOfType<TAFRIT>().SHAAR_L.transform.position + new Vector3(1, 0), transform.position) < 1)
                {
                    MoveR1 = false;
                    MoveL1 = false;
                }
            }

            if (FindObjectOfType<Ball>().transform.position.x == 0)
            {
                MoveR1 = true;
                MoveL1 = false;
            }


            if (MoveL1 && MoveR1)
            {
                MoveR1 = false;
                MoveL1 = false;
            }

            if (Jump1)
            {
                Jump();
            }
            if (MoveR1)
            {
                MoveR();
            }
            if (MoveL1)
            {
                MoveL();
            }
            Jump1 = false;
            MoveR1 = false;
            MoveL1 = false;
        }

        jump1 = false;
        if (rb.velocity.x > 1 || rb.velocity.x < -1)
        {
            anim.SetBool("Run", true);
        }

        else
        {
            anim.SetBool("Run", false);
        }

        if (!isOnGround)
        {
            anim.SetBool("Jump", true);
        }
        else
        {
            anim.SetBool("Jump", false);
        }


        SpeedLimit();

        //mentality
        if (P_mentality == 0)
        {
            // Mentality 0 gives 1.05 on the x < 0 half and 0.9 on the other half. Mentality 2
            // below flips the balance with 0.9 and 1.2, and mentality 1 stays at 1.
            if (transform.position.x < 0)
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
            if (transform.position.x < 0)
            {
                Boost = 0.9f;
            }
            else
            {
                Boost = 1.2f;
            }
        }

        if (transform.position.x == 0)
        {
            Boost = 1f;
        }
    }

    public void OnClick()
    {
        OnClickJump = true;
    }

    /// <summary>
    /// Holding h suppresses the kick. The push goes to the Ball found by type and is scaled by
    /// Time.deltaTime. Shot_X 300 with a 0.02 s step adds 6 to the ball's x velocity, and Power
    /// Shot adds 30% to that and 10% to the lift.
    /// </summary>
    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.collider.gameObject.name == "Ball" && !Input.GetKey("h"))
        {
            if (PlayStyle == "Power Shot")
            {
                FindObjectOfType<Ball>().rb.velocity += Vector2.up * Shot_Y * Time.deltaTime * 1.1f;
                FindObjectOfType<Ball>().rb.velocity += Vector2.right * Shot_X * Time.deltaTime * 1.3f;
            }

            else
            {
                FindObjectOfType<Ball>().rb.velocity += Vector2.up * Shot_Y * Time.deltaTime;
                FindObjectOfType<Ball>().rb.velocity += Vector2.right * Shot_X * Time.deltaTime;
            }
        }

        if (collision.collider.gameObject.tag == "PlayerR" || collision.collider.gameObject.tag == "PlayerL")
        {
            anim.SetBool("Jump", true);
            rb.velocity += Vector2.up * 50 * Time.deltaTime;
        }
    }

    /// <summary>
    /// The Boost factor maps 0.9 to 0.975 and 1.2 to 1.05. Each jump costs 3 × BITZUIM² stamina,
    /// which is 3 at 1.0 and 6.75 at 1.5. Horizontal speed above P_Speed/16 is cut by a sixth.
    /// </summary>
    public void Jump()
    {
        if (isOnGround == true)
        {
            rb.velocity += Vector2.up * jump * Time.deltaTime * ((Boost / 4) + 0.75f);
            StaminaNow = StaminaNow - 3f * BITZUIM * BITZUIM;
            jump1 = true;
            if (rb.velocity.x > (P_Speed / 16) || rb.velocity.x < -(P_Speed / 16))
            {
                rb.velocity = new Vector2(rb.velocity.x / 1.2f, rb.velocity.y);
            }
        }
    }

    /// <summary>
    /// Under Special Agility, any leftward velocity is zeroed first. The added velocity is
    /// Speed/1.5 × deltaTime × Boost, which is about 0.67 for Speed 50 in a 0.02 s step. Stamina
    /// drops by 0.1 × BITZUIM².
    /// </summary>
    public void MoveR()
    {
        PlayStyleSpecialAgility("R");
        if (!isOnGround)
        {
            Speed = (Speed / 1.5f) / 2;
        }
        rb.velocity += Vector2.right * (Speed / 1.5f) * Time.deltaTime * Boost;
        StaminaNow = StaminaNow - 0.1f * BITZUIM * BITZUIM;
    }

    public void MoveL()
    {
        PlayStyleSpecialAgility("L");
        if (!isOnGround)
        {
            Speed = (Speed / 1.5f) / 2;
        }
        rb.velocity += Vector2.left * (Speed / 1.5f) * Time.deltaTime * Boost;
        StaminaNow = StaminaNow - 0.1f * BITZUIM * BITZUIM;
    }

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
    /// The cap is asymmetric: rightward it is P_Speed × Boost / 8, and leftward it uses the average
    /// of P_Speed and P_Defend. P_Speed 80, P_Defend 40 and Boost 1 give 10 right and 7.5 left.
    /// Excess speed is divided by 1.2 once per step, so it eases down rather than clamping. Super
    /// Speed uses 7 instead of 8.
    /// </summary>
    public void SpeedLimit()
    {
        if (PlayStyle == "Super Speed")
        {
            if (rb.velocity.x > (P_Speed * Boost) / 7 || rb.velocity.x < -((P_Speed + P_Defend) / 2 * Boost) / 7)
            {
                rb.velocity = new Vector2(rb.velocity.x / 1.2f, rb.velocity.y);
            }
        }

        else
        {
            if (rb.velocity.x > (P_Speed * Boost) / 8 || rb.velocity.x < -((P_Speed + P_Defend) / 2 * Boost) / 8)
            {
                rb.velocity = new Vector2(rb.velocity.x / 1.2f, rb.velocity.y);
            }
        }
    }
}
