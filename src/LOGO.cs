/*
 * Spins the object one degree about its z axis every physics step and moves the sprite's color
 * around the edges of the RGB cube. X1, X2 and X3 hold red, green and blue, MATZAV records which
 * channel is moving, and Fix clamps all three channels to 0..1 around each move.
 */
using UnityEngine;

public class LOGO : MonoBehaviour
{
    public SpriteRenderer sr;

    public float X1;
    public float X2;
    public float X3;
    public float Speed;
    public float MATZAV;

    void Start()
    {
        
    }

    void FixedUpdate()
    {
        transform.Rotate(0, 0, 1);



       
        Fix();

        

        // MATZAV changes only at six exact corners, which the clamping in Fix makes reachable;
        // between corners it keeps its last value. Example: starting from (1,0,1) with Speed 0.02,
        // X1 falls for about 50 steps, after which state 2 begins raising X2.
        if ((X1 == 1) && (X2 == 0) && (X3 == 1))
        {
            MATZAV = 1;
        }

        if ((X1 == 0) && (X2 == 0) && (X3 == 1))
        {
            MATZAV = 2;
        }

        if ((X1 == 0) && (X2 == 1) && (X3 == 1))
        {
            MATZAV = 3;
        }

        if ((X1 == 0) && (X2 == 1) && (X3 == 0))
        {
            MATZAV = 4;
        }

        if ((X1 == 1) && (X2 == 1) && (X3 == 0))
        {
            MATZAV = 5;
        }

        if ((X1 == 1) && (X2 == 0) && (X3 == 0))
        {
            MATZAV = 6;
        }


        Fix();



        if (MATZAV == 1)
        {
            X1 -= Speed;
        }

        if (MATZAV == 2)
        {
            X2 += Speed;
        }
        if (MATZAV == 3)
        {
            X3 -= Speed;
        }

        if (MATZAV == 4)
        {
            X1 += Speed;
        }

        if (MATZAV == 5)
        {
            X2 -= Speed;
        }

        if (MATZAV == 6)
        {
            X3 += Speed;
        }

        Fix();


       

       
        sr.color = new Vector4( X1,  X2,  X3, 1);
    }

    /// <summary>
    /// Clamps each channel to 0..1, so a channel that overshoots lands exactly on 0 or 1 and the
    /// corner checks above can match.
    /// </summary>
    public void Fix()
    {
        if (X1 < 0)
        {
            X1 = 0;
        }
        if (X2 < 0)
        {
            X2 = 0;
        }
        if (X3 < 0)
        {
            X3 = 0;
        }
        if (1 < X1)
        {
            X1 = 1;
        }
        if (1 < X2)
        {
            X2 = 1;
        }
        if (1 < X3)
        {
            X3 = 1;
        }
    }
}
