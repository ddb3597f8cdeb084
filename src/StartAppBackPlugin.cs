/*
 * Loads a StartApp ad on Start; releasing Escape quits the app whenever StartApp's back-press
 * handler returns false.
 */
using UnityEngine;

public class StartAppBackPlugin : MonoBehaviour
{
    void Start()
    {
        StartApp.StartAppWrapper.loadAd();
    }

    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
            if (!StartApp.StartAppWrapper.onBackPressed(gameObject.name))
                exit();

    }
    void exit()
    {
        Application.Quit();
    }
}
