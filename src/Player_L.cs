/*
 * Drives one player's Rigidbody2D each physics step. StaminaMode, which is set from outside, and
 * StaminaNow give the multiplier BITZUIM, which scales speed, shot strength and jump force.
 * P_mentality and the x position give Boost, which scales mass, movement and the speed caps. Keys
 * w, a and d, the OnClick jump, or a robot rule set that reads Ball, Player_R and TAFRIT call
 * Jump, MoveR and MoveL. When the ball is touched, shot velocity is added unless s is held, or on
 * Android unless ClickS is set. MAD rises each time s is released, decays every step, and decides
 * Ball.PFinishL.
 */
using UnityEngine;

public class Player_L : MonoBehaviour
{
    //Style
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
    /// <summary>
    /// This is the ball-height threshold for the robot's move-right rule, re-rolled between 3.9 and
    /// 4.5.
    /// </summary>
    float random = 4.5f;
    public float Speed;
    public Rigidbody2D rb;
    float Shot_X;
    float Shot_Y;
    float jump; bool jump1;
    public string StaminaMode;
    public string SMode;
    public float StaminaNow; public float BITZUIM;

    public bool OnClickJump;

    #region Jump and isGround
    [Header("地板判定")]
    public float groundCheckDis;
    public bool isOnGround;
    public LayerMask groundLayer;
    public SpriteRenderer sp;
    #endregion

    public Animator anim; public Animator anim2;
    public All_Player All_Player;


    public SpriteRenderer sr_Body; public Color Color_Body;
    public SpriteRenderer sr_Garment; public Color Color_Garment;
    public SpriteRenderer sr_Hair; public Color Color_Hair;

    public bool Robot;  public bool Jump1;  public bool MoveR1;  public bool MoveL1; public bool SuperShots;
    public float MAD;
    public bool ClickS;

    // Start is called before the first frame update
    void Start()
    {
        All_Player.enabled = true;
        // If anim is unassigned, it falls back to anim2, so both can end up pointing to the same
        // Animator.
        if (anim == null) { anim = anim2; }
        anim.enabled = true;
        anim2.enabled = true;
    }

    void FixedUpdate()
    {
        if (anim == null) { anim = anim2; }
        sr_Body.color = Color_Body; sr_Garment.color = Color_Garment; sr_Hair.color = Color_Hair;
        #region Stamina
        // Economy: BITZUIM is StaminaNow/100 with a floor of 0.7, and it is forced to 0.7 below 70
        // and to 0.5 below 50. For example, 90 gives 0.9 and 40 gives 0.5. The cap of 100 is
        // applied before regeneration, so the value can sit slightly above 100 until the next
        // step.
        if (StaminaMode == "Economy")
        {
            if (StaminaNow > 100) { StaminaNow = 100; }
            // Regeneration per step is 0.0008 × P_stamina, so P_stamina 80 adds 0.064.
            StaminaNow += 0.0008f * P_stamina;
            BITZUIM = StaminaNow / 100;
            if (BITZUIM < 0.7f) { BITZUIM = 0.7f; }
            if (StaminaNow < 70) { BITZUIM = 0.7f; }
            if (StaminaNow < 50) { BITZUIM = 0.5f; }
        }
        if (StaminaMode == "Lite")
        {
            if (StaminaNow > 100) { StaminaNow = 100; }
            StaminaNow += 0.0008f * P_stamina;
            // Lite scales by 0.85, so 90 gives 0.765, but above 95 the value is forced to 1.
            BITZUIM = StaminaNow / 100* 0.85f;

            if (StaminaNow > 95) { BITZUIM = 1; }

            if (BITZUIM < 0.7f) { BITZUIM = 0.7f; }
            if (StaminaNow < 70) { BITZUIM = 0.7f; }
            if (StaminaNow < 50) { BITZUIM = 0.5f; }
        }
        if (StaminaMode == "Max")
        {
            if (StaminaNow > 100) { StaminaNow = 100; }
            StaminaNow += 0.0008f * P_stamina;
            // Max scales by 1.2: 80 gives 0.96 and 100 gives 1.2. OverMax below uses 1.5, so 100
            // gives 1.5. If StaminaMode matches none of the four strings, BITZUIM keeps its last
            // value.
            BITZUIM = StaminaNow / 100*1.2f;
            if (BITZUIM < 0.7f) { BITZUIM = 0.7f; }
            if (StaminaNow < 70) { BITZUIM = 0.7f; }
            if (StaminaNow < 50) { BITZUIM = 0.5f; }
        }
        if (StaminaMode == "OverMax")
        {
            if (StaminaNow > 100) { StaminaNow = 100; }
            StaminaNow += 0.0008f * P_stamina;
            BITZUIM = StaminaNow / 100 * 1.5f;
            if (BITZUIM < 0.7f) { BITZUIM = 0.7f; }
            if (StaminaNow < 70) { BITZUIM = 0.7f; }
            if (StaminaNow < 50) { BITZUIM = 0.5f; }
        }
        #endregion

        Speed = P_Agility/1.4f * BITZUIM;
        Shot_X = (P_Shot * 5) * BITZUIM;
        Shot_Y = (P_Shot * 3.5f) * BITZUIM;
        // Mass uses Boost from the previous step, because Boost is recomputed at the end of
        // FixedUpdate. For jump, P_Jump 60 gives 350 at BITZUIM 1 and 262.5 at BITZUIM 0.5.
        rb.mass = P_Mass * 0.8f*Boost;  jump = (P_Jump * 5 + 50) * (BITZUIM / 2 + 0.5f);

        if (PlayStyle == "Mega Strong")
        {
            rb.mass = P_Mass * 1.2f* Boost;
        }
        //Level
        Level = P_Speed / 100 * 19 + P_Agility / 100 * 14 + P_Shot / 100 * 15 + P_Defend / 100 * 8 + P_Jump / 100 * 19 + P_Mass / 100 * 3 + P_stamina / 100 * 15 + P_BallControl/5*7;

        // SuperShots triples the horizontal shot and slightly lowers the vertical one.
        if (SuperShots == true) { Shot_X = (P_Shot * 15) * BITZUIM; Shot_Y = (P_Shot * 3.25f) * BITZUIM; }

        //Jump
        RaycastHit2D hit = Physics2D.Raycast(transform.position, Vector2.down, groundCheckDis, groundLayer);
        Debug.DrawRay(transform.position, Vector2.down * groundCheckDis, Color.red);
        if (hit.collider == null)
        {
            isOnGround = false;
            // OnClickJump stays true while grounded, so one click keeps calling Jump each step
            // until the raycast loses the ground, and only then is it cleared.
            OnClickJump = false;
        }
        else
        {
            isOnGround = true;
        }

        if (Input.GetKey("w") || OnClickJump == true)
        {
            if (isOnGround == true)
            {
                Jump();
            }
        }
        if (Input.GetKey("d"))
        {
            MoveR();
        }
        if (Input.GetKey("a"))
        {
            MoveL();
        }
        // This fires once for each E1 set on the Ball. MAD above 80 gives P_Shot/4+25 (P_Shot 60
        // gives 40), and below 80 it gives 0. At exactly 80, PFinishL is left unchanged.
        if(FindObjectOfType<Ball>().WhatCGO==this.name && FindObjectOfType<Ball>().E1 == true)
        {
            FindObjectOfType<Ball>().E1=false;
            if (MAD > 80) { FindObjectOfType<Ball>().PFinishL = P_Shot / 4 + 25; }
            if (MAD < 80) { FindObjectOfType<Ball>().PFinishL = 0; }
        }
        // MAD loses 0.25 per step and is clamped to 0..100. Each release of s adds 30, so three
        // quick releases reach about 90.
        MAD -= 0.25f;
        if(MAD < 0) { MAD = 0;}
        if (MAD > 100) { MAD = 100; }

        // Rounding makes this true for a whole second around every multiple of 5, so random is
        // re-rolled on every step in that window.
        if (Mathf.Round(Time.time) % 5 == 0)
        {
            random = Random.Range(3.9f, 4.5f);
        }
        // Robot Input
        if (FindObjectOfType<Button_Manager>().Sofer == 5)
        {
            // The two robot branches differ. Here, moving right also needs Random.Range(0,4)==1,
            // which is a 1-in-4 chance because the integer maximum is exclusive. There is one
            // extra retreat rule, and a ball at x 0 cancels moving left. Later blocks overwrite
            // the flags set by earlier ones, so their order decides the outcome.
            if(Robot == true)
            {
                // The robot jumps when its position, projected by half its velocity, is within 5
                // of the ball and the ball's projected height is above -1.5.
                if(Vector2.Distance(transform.position + new Vector3(rb.velocity.x / 2, rb.velocity.y / 2), FindObjectOfType<Ball>().transform.position) < 5 
                    && FindObjectOfType<Ball>().transform.position.y + FindObjectOfType<Ball>().rb.velocity.y/3 > -1.5f) { Jump1 = true; }
                
                if(FindObjectOfType<Ball>().transform.position.y < random && transform.position.x + rb.velocity.x/3 < FindObjectOfType<Ball>().transform.position.x - 0.5f + FindObjectOfType<Ball>().rb.velocity.x/2 && Random.Range(0,4) == 1)
                { MoveR1 = true; }

                // The robot falls back left when the ball is high, more than 10 away, and not
                // moving left faster than 30.
                if(FindObjectOfType<Ball>().transform.position.y > 0 && FindObjectOfType<Ball>().rb.velocity.x >-30 &&
                    Vector2.Distance(transform.position, FindObjectOfType<Ball>().transform.position) > 10)
                { MoveL1 = true; }

                if(FindObjectOfType<Ball>().rb.velocity.x > 2)
                {
                    if(FindObjectOfType<Player_R>().transform.position.x < transform.position.x && FindObjectOfType<Ball>().transform.position.y < 4)
                    { MoveL1 = true;}
                    if(FindObjectOfType<Ball>().rb.velocity.y > -1 && rb.velocity.x > 30)
                    { MoveL1 = true;}
                }

                // When the robot is right of the ball, it heads left, but it stops if it is
                // already left of SHAAR_L's x+1 or within 5 of the point one unit left of SHAAR_L.
                if (transform.position.x > FindObjectOfType<Ball>().transform.position.x - 0.5f)
                {
                    MoveL1 = true;
                    MoveR1 = false;
                    if(FindObjectOfType<TAFRIT>().SHAAR_L.transform.position.x + 1 > transform.position.x) { MoveL1 = false; MoveR1 = false; }
                    if(Vector2.Distance(FindObjectOfType<TAFRIT>().SHAAR_L.transform.position + new Vector3(-1, 0f), transform.position) < 5)
                    { MoveR1 = false; MoveL1 = false; }
                }

                // Left of SHAAR_L's x+1, the robot moves right only while it is within 1 of the
                // point one unit right of SHAAR_L. Otherwise both flags are cleared.
                if (transform.position.x < FindObjectOfType<TAFRIT>().SHAAR_L.transform.position.x + 1)
                {
                    MoveR1 = true;
                    MoveL1 = false;
                    if (Vector2.Distance(FindObjectOfType<TAFRIT>().SHAAR_L.transform.position + new Vector3(1, 0f), transform.position) > 1)
                    { MoveR1 = false;
                    MoveL1 = false;
                    }
                }

                if(FindObjectOfType<Ball>().transform.position.x == 0) { MoveL1 = false; }

                // Opposite moves cancel each other.
                if (MoveL1 == true && MoveR1 == true) { MoveR1 = false; MoveL1 = false; }
                if (Jump1 == true) { Jump(); }
                if (MoveR1 == true) { MoveR();}
                if (MoveL1 == true) { MoveL();}
                // The flags are cleared so that decisions never carry over to the next step.
                Jump1 = false; MoveR1 = false; MoveL1 = false;

            }
        }
        else
        {
            if(Robot == true)
            {
                if(Vector2.Distance(transform.position + new Vector3(rb.velocity.x / 2, rb.velocity.y / 2), FindObjectOfType<Ball>().transform.position) < 5 &&
                    FindObjectOfType<Ball>().transform.position.y + FindObjectOfType<Ball>().rb.velocity.y/3 > -1.5f) { Jump1 = true; }
                
                if(FindObjectOfType<Ball>().transform.position.y < random && transform.position.x + rb.velocity.x/3 < FindObjectOfType<Ball>().transform.position.x - 0.5f + FindObjectOfType<Ball>().rb.velocity.x/2)
                { MoveR1 = true; }

                if(FindObjectOfType<Ball>().transform.position.y > 0 && FindObjectOfType<Ball>().rb.velocity.x >-30 &&
                    Vector2.Distance(transform.position, FindObjectOfType<Ball>().transform.position) > 10)
                { MoveL1 = true; }

                if(FindObjectOfType<Ball>().rb.velocity.x > 2)
                {
                    if(FindObjectOfType<Player_R>().transform.position.x < transform.position.x && FindObjectOfType<Ball>().transform.position.y < 4)
                    { MoveL1 = true;}
                }

                if (transform.position.x > FindObjectOfType<Ball>().transform.position.x - 0.5f)
                {
                    MoveL1 = true;
                    MoveR1 = false;
                    if(FindObjectOfType<TAFRIT>().SHAAR_L.transform.position.x + 1 > transform.position.x) { MoveL1 = false; MoveR1 = false; }
                    if(Vector2.Distance(FindObjectOfType<TAFRIT>().SHAAR_L.transform.position + new Vector3(1, 0f), transform.position) < 5)
                    { MoveR1 = false;
                    MoveL1 = false; }
                }

                if (transform.position.x < FindObjectOfType<TAFRIT>().SHAAR_L.transform.position.x + 1)
                {
                    MoveR1 = true;
                    MoveL1 = false;
                    if (Vector2.Distance(FindObjectOfType<TAFRIT>().SHAAR_L.transform.position + new Vector3(1, 0f), transform.position) > 1)
                    { MoveR1 = false;
                    MoveL1 = false;
                    }
                }

                // In this branch, a ball exactly at x 0 forces a move right.
                if(FindObjectOfType<Ball>().transform.position.x == 0) { MoveR1 = true; MoveL1 = false; }

                if (MoveL1 == true && MoveR1 == true) { MoveR1 = false; MoveL1 = false; }
                if (Jump1 == true) { Jump(); }
                if (MoveR1 == true) { MoveR();}
                if (MoveL1 == true) { MoveL();}
                Jump1 = false; MoveR1 = false; MoveL1 = false;

            }
        }
        
        jump1 = false;
        //Anime
        if (rb.velocity.x > 1 || rb.velocity.x < -1)
        {
            // The run animation plays while horizontal speed exceeds 1 in either direction.
            anim.SetBool("Run", true);
        }
        else { anim.SetBool("Run", false); }

        if (isOnGround == false) { anim.SetBool("Jump", true); }
        else { anim.SetBool("Jump", false); }
        // The cap runs after all movement calls in the same step.
        SpeedLimit();


        // Mentality=P_mentality
        if (P_mentality == 0)
        {
            // With P_mentality 0, Boost is 1.05 when x is below 0 and 0.9 otherwise. With 2, it is
            // 0.9 and 1.2. With 1, it is 1. Any other value keeps the previous Boost.
            if (transform.position.x < 0) { Boost = 1.05f; }
            else { Boost = 0.9f; }
        }

        if (P_mentality == 1)
        {
            if (transform.position.x < 0) { Boost = 1f; }
            else { Boost = 1f; }
        }

        if (P_mentality == 2)
        {
            if (transform.position.x < 0) { Boost = 0.9f; }
            else { Boost = 1.2f; }
        }
        if (transform.position.x == 0) { Boost = 1; }
    }
    // Update is called once per frame
    public void Update()
    {
        // The raise happens on key release, and the clamp to 100 is applied in FixedUpdate.
        if (Input.GetKeyUp("s")) { MAD += 30; }
    }

    public void OnClick()
    {
        OnClickJump = true;
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        // Because && binds tighter than ||, this reads as not s and not Android, or Android and
        // ClickS false. With P_Shot 60, BITZUIM 1 and a 0.02 delta, the ball gains 4.2 up and 6
        // right. Power Shot multiplies these by 1.1 and 1.3.
        if (collision.collider.gameObject.name == "Ball")
        {
            //Shot
            if (!Input.GetKey("s") && !FindObjectOfType<PlatformManager>().Android || FindObjectOfType<PlatformManager>().Android == true && ClickS == false)
            {
                if (PlayStyle == "Power Shot")
                {
                    FindObjectOfType<Ball>().rb.velocity += Vector2.up * Shot_Y * Time.deltaTime*1.1f ;
                    FindObjectOfType<Ball>().rb.velocity += Vector2.right * Shot_X * Time.deltaTime * 1.3f;
                }
                else
                {
                    FindObjectOfType<Ball>().rb.velocity += Vector2.up * Shot_Y * Time.deltaTime;
                    FindObjectOfType<Ball>().rb.velocity += Vector2.right * Shot_X * Time.deltaTime;
                }
            }
        }
        // Touching a player tagged PlayerR or PlayerL gives a small upward push and sets the jump
        // animation.
        if (collision.collider.gameObject.tag == "PlayerR" || collision.collider.gameObject.tag == "PlayerL")
        {
            anim.SetBool("Jump", true);
            rb.velocity += Vector2.up * 50 * Time.deltaTime;
        }
    }
    public void Jump()
    {
        if (isOnGround == true)
        {
            // Boost scales the impulse by Boost/4+0.75, so 1.2 gives 1.05 and 0.9 gives 0.975.
            rb.velocity += Vector2.up * jump * Time.deltaTime * (Boost / 4 + 0.75f);
            // The cost grows with the square of BITZUIM: 3 at 1, 0.75 at 0.5.
            StaminaNow -= 3 * BITZUIM * BITZUIM ;
            jump1 = true;
            // Horizontal speed above P_Speed/16 is cut by a factor of 1.2 on takeoff.
            if (rb.velocity.x > P_Speed/16 || rb.velocity.x < -P_Speed/16)
            {
                rb.velocity = new Vector2(rb.velocity.x / 1.2f, rb.velocity.y);
            }
        }
    }
    public void MoveR()
    {
        PlayStyleSpecialAgility("R");
        // Speed is overwritten with a third of its value and only restored on the next
        // FixedUpdate. If both directions are called in one airborne step, the cut compounds.
        if (isOnGround == false) { Speed = Speed / 1.5f / 2; }

        // P_Agility 70 at BITZUIM 1 gives Speed 50, which adds about 0.67 per step at a 0.02
        // delta.
        rb.velocity += Vector2.right * (Speed / 1.5f) * Time.deltaTime * Boost;
        StaminaNow -= 0.1f * BITZUIM * BITZUIM;
    }
    public void MoveL()
    {
        PlayStyleSpecialAgility("L");
        if (isOnGround == false) { Speed = Speed / 1.5f / 2; }
        rb.velocity += Vector2.left * (Speed / 1.5f) * Time.deltaTime * Boost;
        StaminaNow -= 0.1f * BITZUIM* BITZUIM;
    }
    /// <summary>
    /// Special Agility zeroes horizontal velocity that points against the new direction, so the
    /// player turns at once.
    /// </summary>
    public void PlayStyleSpecialAgility(string X)
    {
        if (PlayStyle == "Special Agility")
        {
            if(X == "L")
            {
                if (rb.velocity.x > 0) { rb.velocity = new Vector2(0, rb.velocity.y); }
            }

            if(X == "R")
            {
                if (rb.velocity.x < 0) { rb.velocity = new Vector2(0, rb.velocity.y); }
            }
        }
    }

    public void SpeedLimit()
    {
        if (PlayStyle == "Super Speed")
        {
            // With P_Speed 80, P_Defend 60 and Boost 1, the caps are 80/7 to the right and 70/7 to
            // the left. Outside the cap, velocity is divided by 1.2 each step rather than clamped.
            if (rb.velocity.x > (P_Speed*Boost) / 7 || rb.velocity.x < -((P_Speed + P_Defend) / 2 * Boost) / 7)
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
