/*
 * Each fixed step puts the sprite for each side's PlayerManager number on two renderers per side.
 * Number n picks sprites[n - 1], so 1 selects the first sprite.
 */
using UnityEngine;

public class Flag : MonoBehaviour
{
    public Sprite[] sprites = new Sprite[20];
    public SpriteRenderer sr_L, sr_R, sr_L_S4, sr_R_S4;

    void Start()
    {
        
    }

    private void FixedUpdate()
    {
        sr_L.sprite = sprites[System.Convert.ToInt32(FindObjectOfType<PlayerManager>().Num_P_L) - 1];
        sr_R.sprite = sprites[System.Convert.ToInt32(FindObjectOfType<PlayerManager>().Num_P_R) - 1];


        sr_L_S4.sprite = sprites[System.Convert.ToInt32(FindObjectOfType<PlayerManager>().Num_P_L) - 1];
        sr_R_S4.sprite = sprites[System.Convert.ToInt32(FindObjectOfType<PlayerManager>().Num_P_R) - 1];

    }
}
