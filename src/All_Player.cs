/*
 * Recolours three sprite renderers every physics step from three numeric codes: Hair_Color picks
 * sr1's colour from five hair tones, Body_Color picks sr2's from three skin tones, and
 * uniforms_Color picks sr3's from eleven colours. Codes are matched with exact float equality, so
 * a code outside a list, or a fractional one, leaves that renderer's colour as it was.
 */
using UnityEngine;

public class All_Player : MonoBehaviour
{
    public Color black = Color.black;
    /// <summary>
    /// Averages eight colours that all have alpha 1, so alpha stays 1; with Unity's yellow at (1,
    /// 0.92, 0.016) the result is about (0.25, 0.115, 0.002).
    /// </summary>
    public Color black_Brown = (Color.yellow + Color.red + Color.black + Color.black + Color.black + Color.black + Color.black + Color.black) / 8f;
    /// <summary>
    /// The same averaging over four colours gives roughly (0.5, 0.23, 0.004, 1), twice as bright as
    /// black_Brown.
    /// </summary>
    public Color Brown = (Color.yellow + Color.red + Color.black + Color.black) / 4f;
    public Color blonde = Color.yellow;

    public Color Body1 = Color.white;
    public Color Body2 = new Vector4(0.7f, 0.6f, 0.5f, 1f);
    public Color Body3 = (Color.black + Color.grey) / 2f;

    public Color blue = Color.blue;
    public Color red = Color.red;
    public Color green = Color.green;
    public Color yellow = Color.yellow;
    public Color grey = Color.grey;
    public Color cyan = Color.cyan;
    public Color white = Color.white;
    public Color magenta = Color.magenta;
    public Color orange = (Color.yellow + Color.red) / 2f;
    public Color purple = new Vector4(0.2f, 0f, 0.6f, 1f);

    public float Hair_Color;
    public float Body_Color;
    public float uniforms_Color;

    public SpriteRenderer sr1;
    public SpriteRenderer sr2;
    public SpriteRenderer sr3;

    /// <summary>
    /// Has no initializer, so hair code 4 uses whatever value is serialized for this field, or
    /// transparent black (0, 0, 0, 0) if none is.
    /// </summary>
    public Color Beige;

    // Start is called before the first frame update
    void Start()
    {

    }

    void FixedUpdate()
    {
        if (Hair_Color == 1f)
        {
            sr1.color = black;
        }
        if (Hair_Color == 2f)
        {
            sr1.color = black_Brown;
        }
        if (Hair_Color == 3f)
        {
            sr1.color = Brown;
        }
        if (Hair_Color == 4f)
        {
            sr1.color = Beige;
        }
        if (Hair_Color == 5f)
        {
            sr1.color = blonde;
        }

        if (Body_Color == 1f)
        {
            sr2.color = Body1;
        }
        if (Body_Color == 2f)
        {
            sr2.color = Body2;
        }
        if (Body_Color == 3f)
        {
            sr2.color = Body3;
        }

        if (uniforms_Color == 1f)
        {
            sr3.color = blue;
        }
        if (uniforms_Color == 2f)
        {
            sr3.color = red;
        }
        if (uniforms_Color == 3f)
        {
            sr3.color = green;
        }
        if (uniforms_Color == 4f)
        {
            sr3.color = yellow;
        }
        if (uniforms_Color == 5f)
        {
            sr3.color = white;
        }
        if (uniforms_Color == 6f)
        {
            sr3.color = grey;
        }
        if (uniforms_Color == 7f)
        {
            sr3.color = black;
        }
        if (uniforms_Color == 8f)
        {
            sr3.color = cyan;
        }
        if (uniforms_Color == 9f)
        {
            sr3.color = magenta;
        }
        if (uniforms_Color == 10f)
        {
            sr3.color = orange;
        }
        if (uniforms_Color == 11f)
        {
            sr3.color = purple;
        }
    }
}
