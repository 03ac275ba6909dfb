/*
 * Drives the ball each fixed step: it pins the ball at the origin while MIKUM_P_Y is non-zero,
 * applies the preset chosen by Sofer, adds vertical pulls toward SHAAR_R, and bends the ball
 * toward nearby players in Control. Collision callbacks set the FinishL and FinishR flags that
 * FixedUpdate reads later, so the latest player touch decides which pull is active. Sofer1 steps
 * through the five presets. The MIKUM, SOUND and four player lookups each need one such object in
 * the scene when they run.
 */
using TMPro;
using UnityEngine;

public class Ball : MonoBehaviour
{
    public float PFinishL = 100f;
    public float PFinishR = 100f;
    /// <summary>
    /// Preset index from 1 to 5, advanced by Sofer1 and read by the preset blocks in FixedUpdate.
    /// </summary>
    public float Sofer = 1f;

    public bool WTF_MODE;

    public bool FinishL;
    public bool FinishR;

    public Rigidbody2D rb;

    public SpriteRenderer sr;
    public Sprite Ball1;
    public Sprite Ball2;
    public Sprite Ball3;
    public Sprite Ball4;

    public PhysicsMaterial2D physicMaterial;
    public Collider2D collider;

    public TextMeshPro textSofer;

    public string WhatCGO;

    public bool E1;

    // Start is called before the first frame update
    void Start()
    {

    }

    void FixedUpdate()
    {
        // Rotation is released at the start of each step and frozen again below only while the
        // ball is held, so it spins freely once play resumes.
        if (rb.freezeRotation)
        {
            rb.freezeRotation = false;
        }

        if (FindObjectOfType<MIKUM>().MIKUM_P_Y == 0f)
        {
            rb.gravityScale = 1f;
        }
        else
        {
            // While MIKUM_P_Y is non-zero, every step puts the ball back at the origin (z -5) with
            // no gravity and no spin.
            rb.gravityScale = 0f;
            rb.freezeRotation = true;
            transform.position = new Vector3(0f, 0f, -5f);
        }
        // Each preset writes the sprite, tint, bounciness, friction, mass, label and scale; the
        // material is changed in place and reassigned to the collider below.
        if (Sofer == 1f)
        {
            sr.sprite = Ball1;
            sr.color = Color.gray;
            physicMaterial.bounciness = 0.4f;
            physicMaterial.friction = 0.1f;
            rb.mass = 1f;
            textSofer.text = "Ball: Soccer";
            transform.localScale = new Vector3(0.05f, 0.05f, -5f);
        }
        if (Sofer == 2f)
        {
            sr.sprite = Ball2;
            sr.color = Color.white;
            physicMaterial.bounciness = 0.6f;
            physicMaterial.friction = 0.15f;
            rb.mass = 5f;
            textSofer.text = "Ball: Basketball";
            transform.localScale = new Vector3(0.05f, 0.05f, -5f);
        }
        if (Sofer == 3f)
        {
            sr.sprite = Ball3;
            sr.color = Color.white;
            physicMaterial.bounciness = 0.2f;
            physicMaterial.friction = 0.08f;
            rb.mass = 15f;
            textSofer.text = "Ball: Bowling";
            transform.localScale = new Vector3(0.05f, 0.05f, -5f);
        }
        if (Sofer == 4f)
        {
            sr.sprite = Ball4;
            sr.color = Color.cyan;
            physicMaterial.bounciness = 0.1f;
            physicMaterial.friction = 0f;
            rb.mass = 12f;
            textSofer.text = "Ball: Ice Ball";
            transform.localScale = new Vector3(0.05f, 0.05f, -5f);
        }
        if (Sofer == 5f)
        {
            sr.sprite = Ball1;
            sr.color = Color.gray;
            physicMaterial.bounciness = 0.35f;
            physicMaterial.friction = 0.1f;
            rb.mass = 64f;
            textSofer.text = "Ball: Big Soccer";
            transform.localScale = new Vector3(0.2f, 0.2f, -5f);
        }
        // A value above 5 matches no preset in this step and is set back to 1, so the first preset
        // is applied on the next step.
        if (Sofer > 5f)
        {
            Sofer = 1f;
        }
        // Reassigning the material lets the collider use the bounciness and friction just written.
        collider.sharedMaterial = physicMaterial;
        if (WTF_MODE)
        {
            // Adds the whole vertical gap to SHAAR_R as velocity each step, so a ball 2 units
            // below it gains 2 units of upward speed per step.
            rb.velocity += Vector2.up * (FindObjectOfType<TAFRIT>().SHAAR_R.transform.position.y - transform.position.y);
        }
        if (FinishL)
        {
            // The x term is always zero, so only vertical speed changes: the ball is pulled toward
            // 0.5 below SHAAR_R by the gap times PFinishL / 400. With PFinishL 100 and a gap of 2,
            // velocity rises by 0.5 each step.
            rb.velocity += new Vector2(0f * PFinishL, FindObjectOfType<TAFRIT>().SHAAR_R.transform.position.y - 0.5f - transform.position.y) / 400f * PFinishL;
        }
        if (FinishR)
        {
            rb.velocity += new Vector2(0f * PFinishR, FindObjectOfType<TAFRIT>().SHAAR_R.transform.position.y - 0.5f - transform.position.y) / 400f * PFinishR;
        }
        Control();
    }
    public void Sofer1()
    {
        Sofer++;
    }

    public void OnCollisionEnter2D(Collision2D collision)
    {
        // Records the name of the last object hit; a touch by a player of either side plays a
        // sound, and a "G" tag clears both pull flags.
        WhatCGO = collision.collider.gameObject.name;
        if (collision.collider.gameObject.tag == "PlayerR" || collision.collider.gameObject.tag == "PlayerL")
        {
            FindObjectOfType<SOUND>().PlaySound();
        }
        if (collision.collider.gameObject.tag == "G")
        {
            FinishL = false;
            FinishR = false;
        }
    }
    public void OnCollisionStay2D(Collision2D collision)
    {
        // E1 becomes true on any ongoing contact.
        if (collision.collider != null)
        {
            E1 = true;
        }
        // An ongoing touch by a right-side player turns on the FinishR pull, and one by a
        // left-side player turns on the FinishL pull, each turning the other off.
        if (collision.collider.gameObject.tag == "PlayerR")
        {
            FinishL = false;
            FinishR = true;
        }
        if (collision.collider.gameObject.tag == "PlayerL")
        {
            FinishL = true;
            FinishR = false;
        }
        if (FinishL && collision.collider.gameObject.tag is "PlayerR")
        {
            FinishL = false;
            FinishR = false;
        }

        if (FinishR && collision.collider.gameObject.tag is "PlayerL")
        {
            FinishL = false;
            FinishR = false;
        }

        // Contact with a "G" object cancels both pulls, even if they were set earlier in this
        // call.
        if (collision.collider.gameObject.tag == "G")
        {
            FinishL = false;
            FinishR = false;
        }
    }

    public void Control()
    {
        // Players steer the ball only while it moves faster than 0.5 sideways; a slow or resting
        // ball is left alone.
        if (-0.5f > rb.velocity.x || rb.velocity.x > 0.5f)
        {
            // Within 2.5 units, velocity gains the offset to the player divided by 50 times
            // P_BallControl: a player 1 unit away with P_BallControl 5 adds 0.1 per step. The same
            // rule repeats for the other three players, and pulls from several nearby players add
            // up.
            if (Vector2.Distance(transform.position, FindObjectOfType<Player_L>().transform.position) < 2.5f)
            {
                rb.velocity += new Vector2(FindObjectOfType<Player_L>().transform.position.x - transform.position.x, FindObjectOfType<Player_L>().transform.position.y - transform.position.y) / 50f * FindObjectOfType<Player_L>().P_BallControl;
                // With the "Super Dribble" play style, inside 2 units and while the player runs
                // faster than 0.5 sideways, the same pull is added a second time, doubling it.
                if (FindObjectOfType<Player_L>().PlayStyle is "Super Dribble" && Vector2.Distance(transform.position, FindObjectOfType<Player_L>().transform.position) < 2f)
                {
                    if (Mathf.Abs(FindObjectOfType<Player_L>().rb.velocity.x) > 0.5f)
                    {
                        rb.velocity += new Vector2(FindObjectOfType<Player_L>().transform.position.x - transform.position.x, FindObjectOfType<Player_L>().transform.position.y - transform.position.y) / 50f * FindObjectOfType<Player_L>().P_BallControl;
                    }
                }
            }

            if (Vector2.Distance(transform.position, FindObjectOfType<Player_L2>().transform.position) < 2.5f)
            {
                rb.velocity += new Vector2(FindObjectOfType<Player_L2>().transform.position.x - transform.position.x, FindObjectOfType<Player_L2>().transform.position.y - transform.position.y) / 50f * FindObjectOfType<Player_L2>().P_BallControl;
                if (FindObjectOfType<Player_L2>().PlayStyle is "Super Dribble" && Vector2.Distance(transform.position, FindObjectOfType<Player_L2>().transform.position) < 2f)
                {
                    if (Mathf.Abs(FindObjectOfType<Player_L2>().rb.velocity.x) > 0.5f)
                    {
                        rb.velocity += new Vector2(FindObjectOfType<Player_L2>().transform.position.x - transform.position.x, FindObjectOfType<Player_L2>().transform.position.y - transform.position.y) / 50f * FindObjectOfType<Player_L2>().P_BallControl;
                    }
                }
            }

            if (Vector2.Distance(transform.position, FindObjectOfType<Player_R>().transform.position) < 2.5f)
            {
                rb.velocity += new Vector2(FindObjectOfType<Player_R>().transform.position.x - transform.position.x, FindObjectOfType<Player_R>().transform.position.y - transform.position.y) / 50f * FindObjectOfType<Player_R>().P_BallControl;
                if (FindObjectOfType<Player_R>().PlayStyle is "Super Dribble" && Vector2.Distance(transform.position, FindObjectOfType<Player_R>().transform.position) < 2f)
                {
                    if (Mathf.Abs(FindObjectOfType<Player_R>().rb.velocity.x) > 0.5f)
                    {
                        rb.velocity += new Vector2(FindObjectOfType<Player_R>().transform.position.x - transform.position.x, FindObjectOfType<Player_R>().transform.position.y - transform.position.y) / 50f * FindObjectOfType<Player_R>().P_BallControl;
                    }
                }
            }

            if (Vector2.Distance(transform.position, FindObjectOfType<Player_R2>().transform.position) < 2.5f)
            {
                rb.velocity += new Vector2(FindObjectOfType<Player_R2>().transform.position.x - transform.position.x, FindObjectOfType<Player_R2>().transform.position.y - transform.position.y) / 50f * FindObjectOfType<Player_R2>().P_BallControl;
                if (FindObjectOfType<Player_R2>().PlayStyle is "Super Dribble" && Vector2.Distance(transform.position, FindObjectOfType<Player_R2>().transform.position) < 2f)
                {
                    if (Mathf.Abs(FindObjectOfType<Player_R2>().rb.velocity.x) > 0.5f)
                    {
                        rb.velocity += new Vector2(FindObjectOfType<Player_R2>().transform.position.x - transform.position.x, FindObjectOfType<Player_R2>().transform.position.y - transform.position.y) / 50f * FindObjectOfType<Player_R2>().P_BallControl;
                    }
                }
            }
        }
    }
}
