/*
 * Clamps the integer Matara to 1..20 every physics step and shows it on Goaltext. While infinity
 * is on, Matara is set to 999999999 and the label reads Infinity.
 */
using UnityEngine;
using TMPro;

public class MATARA : MonoBehaviour
{
    public int Matara;

    public bool infinity;

    public TextMeshPro Goaltext;

    void Start()
    {
        
    }

    void FixedUpdate()
    {
        if (Matara < 1)
        {
            Matara = 1;
        }
        if (20 < Matara)
        {
            Matara = 20;
        }
        if (infinity)
        {
            Matara = 999999999;
            Goaltext.text = "Infinity";
        }
        else
        {
            Goaltext.text = Matara.ToString();
        }
    }


    /// <summary>
    /// Adds x without any range check; the next FixedUpdate clamps the result.
    /// </summary>
    public void Matara01(int x)
    {
        Matara += x;
    }

    /// <summary>
    /// Turning infinity off resets Matara to 7; without this reset, the clamp would cut the large
    /// value down to 20.
    /// </summary>
    public void Infinity()
    {
        if (infinity)
        {
            infinity = false;
            Matara = 7;
        }
        else
        {
            infinity = true;
        }
    }
}
