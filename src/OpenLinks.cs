/*
 * Passes the given string straight to Application.OpenURL. Start and Update are empty.
 */
using UnityEngine;

public class OpenLinks : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        
    }

    public void OpenLink(string x)
    {
        Application.OpenURL(x);
    }
}
