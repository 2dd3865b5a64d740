/*
 * Pause overlay: Escape or the top-right x button freezes time and sets offset a to 0, which
 * brings Return and Exit on screen; Return resumes time and hides them again.
 */
using UnityEngine;

public class AntiSleep : MonoBehaviour {

    /// <summary>
    /// Subtracted from each button row's y: 900 puts the buttons at -800 and -700, above the
    /// screen.
    /// </summary>
    public int a = 900;
    public GUISkin guiSkin;

    void OnGUI ()
    {
        GUI.skin = guiSkin;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        if (Input.GetKeyUp(KeyCode.Escape) || GUI.Button (new Rect (Screen.width-51, 0, 50, 50), "x") )
            {
                a = 0;
                Time.timeScale = 0;
            }


        if (GUI.Button (new Rect (Screen.width / 2 - 150, 100-a, 300, 85), "Return") )
            {
                Time.timeScale = 1;
                a = 900;
            }
        
        if (GUI.Button (new Rect (Screen.width / 2 - 150, 200-a, 300, 85), "Exit") )
            {
                Time.timeScale = 1;
                Application.LoadLevel(0);
            }
    }
}
