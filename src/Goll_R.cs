/*
 * Goal detector for the other goal. A ray cast up from this object for Dis units, filtered by
 * Layer, counts a goal in Sofer_Goll when it finds an object on layer 8. Each goal recentres the
 * ball, clears FinishL and FinishR, and returns the players to kickoff: four at x -10, -5, 5 and
 * 10 in multiplayer, two at -5 and 5 otherwise. Reaching Matara calls ResetGame, which credits
 * this counter's win to the left side.
 */
using UnityEngine;
using TMPro;

public class Goll_R : MonoBehaviour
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
        // Written before the ray test, so a goal shows on the label on the following fixed step.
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
            if (hit.collider.gameObject.layer == 8) Goll = true;
        }

        // Goll is cleared right after counting, and the ball is moved to (0, 0, -5) in the same
        // step. One entry of the ball into the ray therefore counts once, unless the centre itself
        // lies within the ray.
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
        if (Sofer_Goll >= FindObjectOfType<MATARA>().Matara)
        {
            FindObjectOfType<GameManager>().ResetGame();
        }
    }
}
