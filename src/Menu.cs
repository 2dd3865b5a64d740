/*
 * Draws the main menu, level select and upgrade screens in every OnGUI pass and shows one at a
 * time by shifting the others off screen with the offsets q, w and m. Each pass rereads progress,
 * coins, max lives and crystal flags from PlayerPrefs; the saved level gates later level buttons,
 * and the upgrade screen trades coins for extra max lives.
 */
using UnityEngine;

public class Menu : MonoBehaviour {

    public Texture fon;

    public Texture maxl;
    /// <summary>
    /// q, w and m move the main, level-select and upgrade screens: 0 shows one, 2900 puts it above
    /// the top edge, so the main screen opens first.
    /// </summary>
    public int q;
    public int w = 2900;

    public Texture textureToDisplay;
    public int level;

    public int maxlife;
    public int pricelife;

    public Texture maxbig;

    public GUISkin guiSkin;

    public int coins;

    public int m = 2900;

    public int tch;

    public int scr;

    public int crys1;
    public int crys2;
    public int crys3;
    public int crys4;
    public int crys5;
    public int allcrys;

    void Update()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // Escape returns to the main screen from either sub-screen.
        if (Input.GetKeyUp(KeyCode.Escape))
            {
                q = 0;
                w = 2900;
                m = 2900;
            }
    }

    void OnGUI()
    {
        GUI.Label (new Rect (-3, -3, 2048, 1024), fon);

        GUI.skin = guiSkin;

        level = PlayerPrefs.GetInt ("level");
        maxlife = PlayerPrefs.GetInt ("maxlife");
        coins = PlayerPrefs.GetInt ("coins");
        crys1 = PlayerPrefs.GetInt ("crys1");
        crys2 = PlayerPrefs.GetInt ("crys2");
        crys3 = PlayerPrefs.GetInt ("crys3");
        crys4 = PlayerPrefs.GetInt ("crys4");
        crys5 = PlayerPrefs.GetInt ("crys5");
        // Crystal scripts store only 1 and a missing key reads 0, so this counts collected
        // crystals, at most 5.
        allcrys = crys1 + crys2 + crys3 + crys4 + crys5;

        // Price grows with the square of maxlife: 1 costs 50, 2 costs 200, 3 costs 450; no saved
        // value also costs 50.
        if (maxlife <= 0)
            pricelife = 50;
        else
            pricelife = maxlife * maxlife * 50;

        GUI.skin.label.fontSize = 80;
        GUI.Label (new Rect (Screen.width / 2 - 210, 5 - q, 500, 100), "Roll the Ball");
        GUI.skin.label.fontSize = 50;
        GUI.Label (new Rect (Screen.width / 2 - 150, 400-q, 300, 85), "Coins: "+coins);
        GUI.Label (new Rect (Screen.width / 2 - 150, 450-q, 300, 85), "Crystals: "+allcrys);

        if (GUI.Button (new Rect (Screen.width / 2 - 150, 100-q, 300, 85), "Start game"))
            {
                q = 2900;
                w = 0;
            }
        
        if (GUI.Button (new Rect (Screen.width / 2 - 150, 200-q, 300, 85), "Upgrades"))
            {
                q = 2900;
                m = 0;
            }
        
        if (GUI.Button (new Rect (Screen.width / 2 - 150, 300-q, 300, 85), "Exit"))
            Application.Quit ();


        
        // Grid buttons are a tenth of the screen height; rows sit at eighths of the height and
        // columns at quarters of the width.
        int size = Screen.height/10;
        int k = Screen.width/4;

        if (GUI.Button (new Rect (Screen.width / 2 - size * 3, 5-w, size * 6, size), "Back"))
            {
                w = 2900;
                q = 0;
            }
        
        if (GUI.Button (new Rect (5, Screen.height / 8 - w, size, size), "1"))
            Application.LoadLevel (1);

        // GUI.Button runs first, so a locked button still draws and takes clicks; the level test
        // only blocks the load. Level n needs saved level n-1.
        if (GUI.Button (new Rect (5, Screen.height / 8 * 2 - w, size, size), "2") && level >= 1)
            Application.LoadLevel (2);

        if (GUI.Button (new Rect (5, Screen.height / 8 * 3 - w, size, size), "3") && level >= 2)
            Application.LoadLevel (3);
        
        if (GUI.Button (new Rect (5, Screen.height / 8 * 4 - w, size, size), "4") && level >= 3)
            Application.LoadLevel (4);

        if (GUI.Button (new Rect (5, Screen.height / 8 * 5 - w, size, size), "5") && level >= 4)
            Application.LoadLevel (5);

        if (GUI.Button (new Rect (5, Screen.height / 8 * 6 - w, size, size), "6") && level >= 5)
            Application.LoadLevel (6);
        if (GUI.Button (new Rect (5, Screen.height / 8 * 7 - w, size, size), "7") && level >= 6)
            Application.LoadLevel (7);

        // Three more columns of blank buttons that load nothing; loops further down cover each
        // with the lock texture.
        for (int c = 1; c <= 7; c++)
            GUI.Button (new Rect (k, Screen.height / 8 * c - w, size, size), "");

        for (int c = 1; c <= 7; c++)
            GUI.Button (new Rect (k * 2, Screen.height / 8 * c - w, size, size), "");

        for (int c = 1; c <= 7; c++)
            GUI.Button (new Rect (k * 3, Screen.height / 8 * c - w, size, size), "");
        
        // Lock texture over each row not yet unlocked; example: saved level 1 leaves rows 3 to 7
        // covered.
        if (level <= 0)
            GUI.Label (new Rect (5, Screen.height / 8 * 2 - w, size, size), textureToDisplay);

        if (level <= 1)
            GUI.Label (new Rect (5, Screen.height / 8 * 3 - w, size, size), textureToDisplay);

        if (level <= 2)
            GUI.Label (new Rect (5, Screen.height / 8 * 4 - w, size, size), textureToDisplay);
        
        if (level <= 3)
            GUI.Label (new Rect (5, Screen.height / 8 * 5 - w, size, size), textureToDisplay);

        if (level <= 4)
            GUI.Label (new Rect (5, Screen.height / 8 * 6 - w, size, size), textureToDisplay);

        if (level <= 5)
            GUI.Label (new Rect (5, Screen.height / 8 * 7 - w, size, size), textureToDisplay);

        for (int c = 1; c <= 7; c++)
            GUI.Label (new Rect (k, Screen.height / 8 * c - w, size, size), textureToDisplay);

        for (int c = 1; c <= 7; c++)
            GUI.Label (new Rect (k * 2, Screen.height / 8 * c - w, size, size), textureToDisplay);

        for (int c = 1; c <= 7; c++)
            GUI.Label (new Rect (k * 3, Screen.height / 8 * c - w, size, size), textureToDisplay);


        // Drawn before the purchase button, so the button renders on top of this picture.
        GUI.skin.label.fontSize = 30;
        GUI.Label (new Rect (Screen.width / 2 - 150, 100-m, 300, 150), maxbig);

        // A purchase needs coins of at least pricelife; coins and maxlife are saved together, and
        // the next pass rereads them and recomputes the price.
        if (GUI.Button (new Rect (Screen.width / 2 + 20, 190-m, 98, 50), maxl))
            {
                if (coins >= pricelife)
                    {
                        coins = coins - pricelife;
                        maxlife = maxlife + 1;
                        PlayerPrefs.SetInt ("coins", coins);
                        PlayerPrefs.SetInt ("maxlife", maxlife);
                    }
            }

        GUI.Label (new Rect (Screen.width / 2 - 90, 145-m, 100, 200), "x " +maxlife+ "+1");
        GUI.Label (new Rect (Screen.width / 2 - 105, 195-m, 100, 200), "" +pricelife);


        if (GUI.Button (new Rect (Screen.width / 2 - 150, 5-m, 300, 85), "Back"))
            {
                m = 2900;
                q = 0;
            }
    }
}
