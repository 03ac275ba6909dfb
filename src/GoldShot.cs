/*
 * Each fixed step shows "+" on a side's label while either of that side's players has MAD above
 * 80, and clears the label otherwise.
 */
using UnityEngine;
using TMPro;

public class GoldShot : MonoBehaviour
{
    public TextMeshPro L, R;
    void Start()
    {

    }

    private void FixedUpdate()
    {
        if (FindObjectOfType<Player_L>().MAD > 80f || FindObjectOfType<Player_L2>().MAD > 80f) L.text = "+";
        else L.text = "";
        if (FindObjectOfType<Player_R>().MAD > 80f || FindObjectOfType<Player_R2>().MAD > 80f) R.text = "+";
        else R.text = "";
    }
}
