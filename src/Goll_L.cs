/*
 * Goal detector for one goal. Each fixed step it casts a ray straight up from its own position for
 * Dis units against Layer, and a hit on an object on layer 8 adds one to Sofer_Goll. A goal
 * teleports the ball to the centre with zero velocity, clears its Finish flags and returns the
 * players to kickoff spots: four players in multiplayer, two otherwise. Once the count reaches
 * MATARA's Matara, it calls GameManager.ResetGame, which zeroes both counters.
 */
using UnityEngine;
using TMPro;

public class Goll_L : MonoBehaviour
{
    public float Sofer_Goll;
    public float Dis;
    public bool Goll;
    public LayerMask Layer;
    public TextMeshPro text;
    public Vector3 TransformPosition;

    void Start()
    {
        TransformPosition = text.transform.position;
    }
    void FixedUpdate()
    {
        // The label is written before this step's goal check, so a new count appears one fixed
        // step later.
        text.text = Sofer_Goll.ToString();

        RaycastHit2D hit = Physics2D.Raycast(transform.position, Vector2.up, Dis, Layer);
        Debug.DrawRay(transform.position, Vector2.up * Dis, Color.red);
        if (hit.collider == null)
        {
            Goll = false;
            return;
        }
        if (hit.collider != null)
        {
            // A hit on any other layer allowed by the mask does not set Goll, so no goal is
            // counted, but the step still reaches the match-end check.
            if (hit.collider.gameObject.layer == 8) Goll = true;
        }

        if (Goll == true)
        {
            Sofer_Goll++;
            Goll = false;
            if (FindObjectOfType<TAFRIT>().Multiplayer == true)
            {
                FindObjectOfType<Ball>().transform.position = new Vector3(0f, 0f, -5f);
                FindObjectOfType<Ball>().rb.velocity = new Vector3(0f, 0f, 0f);
                FindObjectOfType<Ball>().rb.freezeRotation = true;
                FindObjectOfType<Ball>().FinishL = false;
                FindObjectOfType<Ball>().FinishR = false;

                FindObjectOfType<Player_L>().transform.position = new Vector3(-10f, 0f, -5f);
                FindObjectOfType<Player_L>().rb.velocity = new Vector3(0f, 0f, 0f);
                FindObjectOfType<Player_L2>().transform.position = new Vector3(-5f, 0f, -5f);
                FindObjectOfType<Player_L2>().rb.velocity = new Vector3(0f, 0f, 0f);

                FindObjectOfType<Player_R>().transform.position = new Vector3(5f, 0f, -5f);
                FindObjectOfType<Player_R>().rb.velocity = new Vector3(0f, 0f, 0f);
                FindObjectOfType<Player_R2>().transform.position = new Vector3(10f, 0f, -5f);
                FindObjectOfType<Player_R2>().rb.velocity = new Vector3(0f, 0f, 0f);

            }
            else
            {
                FindObjectOfType<Ball>().transform.position = new Vector3(0f, 0f, -5f);
                FindObjectOfType<Ball>().rb.velocity = new Vector3(0f, 0f, 0f);
                FindObjectOfType<Ball>().rb.freezeRotation = true;
                FindObjectOfType<Ball>().FinishL = false;
                FindObjectOfType<Ball>().FinishR = false;

                FindObjectOfType<Player_L>().transform.position = new Vector3(-5f, 0f, -5f);
                FindObjectOfType<Player_L>().rb.velocity = new Vector3(0f, 0f, 0f);

                FindObjectOfType<Player_R>().transform.position = new Vector3(5f, 0f, -5f);
                FindObjectOfType<Player_R>().rb.velocity = new Vector3(0f, 0f, 0f);

            }
        }
        // Skipped on steps where the ray hits nothing, because of the early return above. It does
        // run on every step that counts a goal.
        if (Sofer_Goll >= FindObjectOfType<MATARA>().Matara)
        {
            FindObjectOfType<GameManager>().ResetGame();
        }
    }
}
