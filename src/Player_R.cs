/*
 * Simulates one player on every physics step, using the arrow keys. Stamina gives BITZUIM, which
 * scales speed, shots and jump force. The ground raycast gates jumps, and keyboard, click or Robot
 * rules drive Jump, MoveR and MoveL. Ball contact pushes the scene's Ball left and up unless Down
 * Arrow is held. Releasing Down Arrow fills the MAD meter, which feeds Ball.PFinishR. Boost comes
 * from P_mentality and the field half, with 1.05 or 1.2 favouring x > 0 or x < 0 respectively. The
 * speed cap is tighter leftward, where it uses P_Speed alone.
 */
using UnityEngine;

public class Player_R : MonoBehaviour
{
    /// <summary>
    /// With P_Speed, P_Agility and P_Jump at 50 and the other stats at 0, the weighted sum gives
    /// 9.5 + 7 + 9.5 = 26.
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
    /// This value is assigned last in FixedUpdate, so the mass and movement of the next step use
    /// it.
    /// </summary>
    public float Boost;

    public float Speed;
    public Rigidbody2D rb;
    private float Shot_X;
    private float Shot_Y;
    private float jump;
    private bool jump1;
    public string StaminaMode;
    public float StaminaNow;
    /// <summary>
    /// This is 0.5 below StaminaNow 50 and 0.7 from 50 to 70. Above that it rises with the mode's
    /// scale, up to about 1.5 for OverMax.
    /// </summary>
    public float BITZUIM;
    public bool OnClickJump;
    public float groundCheckDis;
    public bool isOnGround;
    public LayerMask groundLayer;
    /// <summary>
    /// This is the ball-height limit for the Robot's chase rule, kept between 3.9 and 4.5.
    /// </summary>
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
    /// <summary>
    /// These are Robot intents built fresh on each step and cleared after they act.
    /// </summary>
    public bool Jump1;
    public bool MoveR1;
    public bool MoveL1;
    public bool SuperShots;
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
    /// Down Arrow adds 30 on release. Holding it also stops OnCollisionEnter2D from kicking the
    /// ball.
    /// </summary>
    public void Update()
    {
        if (Input.GetKeyUp(KeyCode.DownArrow))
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
        // The colors are reassigned on every step, so changes to the Color fields show at once.
        sr_Body.color = Color_Body;
        sr_Garment.color = Color_Garment;
        sr_Hair.color = Color_Hair;


        // This mode uses StaminaNow/100 directly: 75 gives 0.75, and 60 gives 0.7 because of the
        // floor.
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
            // In Lite, 100 gives 0.85 until StaminaNow passes 95, where BITZUIM snaps to 1.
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
            // In OverMax, 80 gives 1.2, while 69 still gives only 0.7.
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

        // Agility 56 at BITZUIM 1 gives Speed 40. SuperShots below raises Shot_X from 5 × to 15 ×
        // P_Shot.
        Speed = (P_Agility / 1.4f) * BITZUIM;
        Shot_X = P_Shot * 5f * BITZUIM;
        Shot_Y = P_Shot * 3.5f * BITZUIM;
        rb.mass = (P_Mass * 0.8f) * Boost;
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
        // Holding Up Arrow or a latched click calls Jump on each grounded step.
        if (Input.GetKey(KeyCode.UpArrow) || OnClickJump)
        {
            if (isOnGround == true)
            {
                Jump();
            }
        }

        if (Input.GetKey(KeyCode.RightArrow))
        {
            MoveR();
        }

        if (Input.GetKey(KeyCode.LeftArrow))
        {
            MoveL();
        }

        //PlayerSCPowerShot1 & 2
        if (FindObjectOfType<Ball>().WhatCGO == transform.name)
        {
            if (FindObjectOfType<Ball>().E1 == true)
            {
                // Clearing E1 means that a single event reaches only this player's PFinishR, which
                // is 0 unless MAD is above 80.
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
        }
        // After one 30-point release from 0, the meter falls below 0 after 120 steps.
        MAD = MAD - 0.25f;
        if (MAD < 0)
        {
            MAD = 0;
        }

        if (MAD > 100)
        {
            MAD = 100;
        }
        if (Mathf.Round(Time.time) % 5 == 0)
        {
            random = Random.Range(3.9f, 4.5f);
        }


        // These are the mirror rules: the Robot chases the ball from its right side and guards
        // SHAAR_R. Later rules overwrite the earlier flags.
        if (Robot)
        {
            // If the player's position, projected half its velocity ahead, is within 5 of the ball
            // and the ball's height plus a third of its vertical speed is above -1.5, the Robot
            // jumps.
            if (Vector2.Distance(transform.position + new Vector3(rb.velocity.x / 2, rb.velocity.y / 2, 0), FindObjectOfType<Ball>().transform.position) < 5 && FindObjectOfType<Ball>().transform.position.y + FindObjectOfType<Ball>().rb.velocity.y / 3 > -1.5f)
            {
                Jump1 = true;
            }


            // When the ball is low and the player is projected right of the ball's projected x
            // plus 0.5, the Robot chases left.
            if (FindObjectOfType<Ball>().transform.position.y < random && transform.position.x + rb.velocity.x / 3 > FindObjectOfType<Ball>().transform.position.x + 0.5f + FindObjectOfType<Ball>().rb.velocity.x / 2)
            {
                MoveL1 = true;
            }
            // When the ball is high, not flying right faster than 30 and more than 10 away, the
            // Robot falls back right.
            if (FindObjectOfType<Ball>().transform.position.y > 0 && FindObjectOfType<Ball>().rb.velocity.x < 30f && Vector2.Distance(transform.position, FindObjectOfType<Ball>().transform.position) > 10)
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


            // While the Robot is left of the ball's x plus 0.5, it heads right. It stops past
            // SHAAR_R's x minus 1 or within 5 of the point one unit left of SHAAR_R.
            if (transform.position.x < FindObjectOfType<Ball>().transform.position.x + 0.5f)
            {
                MoveR1 = true;
                MoveL1 = false;
                if (FindObjectOfType<TAFRIT>().SHAAR_R.transform.position.x - 1 < transform.position.x)
                {
                    MoveR1 = false;
                    MoveL1 = false;
                }
                if (Vector2.Distance(FindObjectOfType<TAFRIT>().SHAAR_R.transform.position + new Vector3(-1, 0), transform.position) < 5)
                {
                    MoveL1 = false;
                    MoveR1 = false;
                }
            }

            // Past that point, the Robot steps left until it is within 1 of it.
            if (FindObjectOfType<TAFRIT>().SHAAR_R.transform.position.x - 1 < transform.position.x)
            {
                MoveL1 = true;
                MoveR1 = false;
                if (Vector2.Distance(FindObjectOfType<TAFRIT>().SHAAR_R.transform.position + new Vector3(-1, 0), transform.position) < 1)
                {
                    MoveL1 = false;
                    MoveR1 = false;
                }
            }

            // A ball at exactly x 0 overrides the other rules and sends the Robot left.
            if (FindObjectOfType<Ball>().transform.position.x == 0)
            {
                MoveL1 = true;
                MoveR1 = false;
            }
            // If both flags are set, neither move runs in this step.
            if (MoveL1 && MoveR1)
            {
                MoveL1 = false;
                MoveR1 = false;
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
        // The Run animation plays only when horizontal speed exceeds 1 in either direction.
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
            // Mentality 0 gives 1.05 on the x > 0 half and 0.9 on the other half. Mentality 2
            // gives 0.9 and 1.2, and mentality 1 always gives 1.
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

        // Standing exactly at x 0 resets Boost to 1.
        if (transform.position.x == 0)
        {
            Boost = 1f;
        }
    }

    /// <summary>
    /// This only latches the request, which the next grounded FixedUpdate uses.
    /// </summary>
    public void OnClick()
    {
        OnClickJump = true;
    }
    /// <summary>
    /// The kick goes to the Ball found by type and is scaled by deltaTime. Shot_Y 210 with a 0.02 s
    /// step adds 4.2 upward, and Power Shot multiplies the lift by 1.1 and the leftward push by
    /// 1.3.
    /// </summary>
    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.collider.gameObject.name == "Ball" && !Input.GetKey(KeyCode.DownArrow))
        {

            if (PlayStyle == "Power Shot")
            {
                FindObjectOfType<Ball>().rb.velocity += Vector2.up * Shot_Y * Time.deltaTime * 1.1f;
                FindObjectOfType<Ball>().rb.velocity += Vector2.left * Shot_X * Time.deltaTime * 1.3f;
            }

            else
            {
                FindObjectOfType<Ball>().rb.velocity += Vector2.up * Shot_Y * Time.deltaTime;
                FindObjectOfType<Ball>().rb.velocity += Vector2.left * Shot_X * Time.deltaTime;
            }
        }
        // Contact with any PlayerR- or PlayerL-tagged collider adds a small upward bounce, which
        // is 1 in a 0.02 s step.
        if (collision.collider.gameObject.tag == "PlayerR" || collision.collider.gameObject.tag == "PlayerL")
        {
            anim.SetBool("Jump", true);
            rb.velocity += Vector2.up * 50 * Time.deltaTime;
        }

    }
    /// <summary>
    /// The lift is jump × deltaTime × (Boost/4 + 0.75). The stamina cost grows with BITZUIM²: 0.7
    /// costs 1.47 and 1.2 costs 4.32.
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
    /// An airborne move first cuts Speed to a third, and the cut value stays in place for the rest
    /// of the step.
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

    /// <summary>
    /// Under Special Agility, rightward velocity is zeroed before the leftward push. The push and
    /// cost match MoveR.
    /// </summary>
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
    /// <summary>
    /// Only "L" and "R" have an effect, and only under Special Agility.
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
    /// The leftward cap is P_Speed × Boost / 8, and the rightward cap is (P_Speed + P_Defend)/2 ×
    /// Boost / 8. P_Speed 64 and P_Defend 0 give 8 left and 4 right. Excess speed shrinks by 1.2
    /// per step. Super Speed divides by 7.
    /// </summary>
    public void SpeedLimit()
    {
        if (PlayStyle == "Super Speed")
        {
            if (rb.velocity.x < -(P_Speed * Boost) / 7 || rb.velocity.x > ((P_Speed + P_Defend) / 2 * Boost) / 7)
            {
                rb.velocity = new Vector2(rb.velocity.x / 1.2f, rb.velocity.y);
            }
        }

        else
        {
            if (rb.velocity.x < -(P_Speed * Boost) / 8 || rb.velocity.x > ((P_Speed + P_Defend) / 2 * Boost) / 8)
            {
                rb.velocity = new Vector2(rb.velocity.x / 1.2f, rb.velocity.y);
            }
        }
    }
}
