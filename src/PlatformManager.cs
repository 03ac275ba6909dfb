/*
 * When Android is set, Start sets Show_Buttons on the first Button_Manager found, which must
 * exist, then shows LR and L and hides R.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlatformManager : MonoBehaviour
{
    public bool Android;

    public GameObject LR;
    public GameObject L;
    public GameObject R;
    void Start()
    {
        if (Android)
        {
            FindObjectOfType<Button_Manager>().Show_Buttons = true;
            LR.active = true;
            L.active = true;
            R.active = false;
            
        }
    }

    
    void Update()
    {
        
    }
}
