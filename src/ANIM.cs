/*
 * Moves the object up and down around its starting height, shifting it by Speed every physics step
 * and reversing direction once it passes Dis above or below that height.
 */
using UnityEngine;

public class ANIM : MonoBehaviour
{
    public float Speed;
    public float Dis;

    Vector3 MIKUM_HATHELATI;

    bool UP;

    // Start is called before the first frame update
    void Start()
    {
         MIKUM_HATHELATI = transform.position;
        UP = true;
    }

    void FixedUpdate()
    {
        if (UP)
        {
            transform.position += new Vector3(0f, Speed, 0f);
        }
        else
        {
            transform.position -= new Vector3(0f, Speed, 0f);
        }

        if (MIKUM_HATHELATI.y + Dis < transform.position.y)
        {
            UP = false;
        }
        if (MIKUM_HATHELATI.y - Dis > transform.position.y)
        {
            UP = true;
        }
    }
}
