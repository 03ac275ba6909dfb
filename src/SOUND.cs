/*
 * Keeps a shared volume level, changed by the = and - keys in steps of 0.1 and clamped to 0..1
 * each fixed step, and applies it to two one-shot sources and a looping source. ChangeMusic takes
 * a URL from the clipboard for the VideoPlayer and sets E1 to 0.
 */
using UnityEngine;
using UnityEngine.Video;
using UnityEngine.UI;

public class SOUND : MonoBehaviour
{
    public AudioSource audioSource;
    public AudioSource audioSource2;
    public AudioSource audioSource3LOOP;
    public AudioClip AudioClip;
    public AudioClip RRRRR;
    public float Vol;

    public VideoPlayer Music;
    public string MusicURL;

    public int E1;

    // Start is called before the first frame update
    void Start()
    {
        Vol = 0.2f;
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        if (Vol > 1)
        {
            Vol = 1;
        }

        if (Vol < 0)
        {
            Vol = 0;
        }

        audioSource.volume = Vol;
        audioSource2.volume = Vol;

        // E1 works as a multiplier: 0 silences the loop, 1 plays it at 70% of Vol.
        audioSource3LOOP.volume = Vol * 0.7f * E1;
    }
    public void Update()
    {
        if (Input.GetKeyDown("="))
        {
            Vol += 0.1f;
        }
        if (Input.GetKeyDown("-"))

        {

            Vol -= 0.1f;
        }
    }
    public void PlaySound()
    {
        audioSource.PlayOneShot(AudioClip);
    }

    public void PlayRRRRRSound()
    {
        audioSource2.PlayOneShot(RRRRR);
    }

    public void ChangeMusic()
    {
        TextEditor text = new TextEditor();
        text.multiline = true;
        // TextEditor.Paste fills text from the system clipboard.
        text.Paste();

        MusicURL = text.text;

        Music.url = MusicURL;
        E1 = 0;
    }

}
