using UnityEngine;
/// <summary>
/// Plays the menu's click sound.
/// </summary>
public class Bgsoundscript : MonoBehaviour
{
    public AudioSource clicksound;
    private static Bgsoundscript instance;
    /// <summary>
    /// finding Bgsoundscript instance
    /// </summary>
    public static Bgsoundscript Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<Bgsoundscript>();
            }

            return instance;
        }
    }

    /// <summary>
    /// playing the click sound of a button press
    /// </summary>
    public void clicksoundplay()
    {
        clicksound.Play();
    }
}
