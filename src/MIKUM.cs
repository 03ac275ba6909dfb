/*
 * Places the camera at height MIKUM_P_Y every physics step. Only when Settings is on and the
 * height is exactly 400 does it move the camera to x 50 and hide PlayButton; otherwise it uses x 0
 * and shows the button.
 */
using UnityEngine;
using UnityEngine.UI;

public class MIKUM : MonoBehaviour
{
    public Camera camera;

    public float MIKUM_P_Y = 400;

    public bool Settings;


    public GameObject PlayButton;
    void Start()
    {
        MIKUM_P_Y = 400;
    }


    void FixedUpdate()
    {
        if ((Settings == true) && (MIKUM_P_Y == 400))
        {
            camera.transform.position = new Vector3(50, MIKUM_P_Y, -100);
            PlayButton.active = false;
        }
        else
        {
            camera.transform.position = new Vector3(0, MIKUM_P_Y, -100);
            PlayButton.active = true;
        }
    }

    public void MIKUM_O(float X)
    {
        MIKUM_P_Y = X;
    }

    public void OpenSettings()
    {
        Settings = true;
    }
}
