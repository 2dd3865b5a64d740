/*
 * Runs the in-level HUD and pickups: Start loads coins, unlocked level and max lives from
 * PlayerPrefs and fills life to maxlife, and trigger hits adjust coins and life or save progress
 * and load scene 0. Update freezes time once life falls below zero, which slides Replay and Exit
 * onto screen through the p offset, and OnGUI draws one heart per remaining life.
 */
using UnityEngine;

public class Getcois : MonoBehaviour {

    public int level;
    public int coins;
    public GUISkin guiSkin;
    public GameObject gameObjec;

    public int life;
    public int maxlife;

    /// <summary>
    /// Per-heart offsets: 0 keeps heart n in the bottom row, 900 moves it above the screen.
    /// </summary>
    public int l1 = 900;
    public int l2 = 900;
    public int l3 = 900;
    public int l4 = 900;
    public int l5 = 900;
    public int l6 = 900;
    public int l7 = 900;

    public Texture heart;

    public int p = 900;

    void Start()
    {
        coins = PlayerPrefs.GetInt ("coins");
        level = PlayerPrefs.GetInt ("level");
        maxlife = PlayerPrefs.GetInt ("maxlife");
        Time.timeScale = 1;

        // A missing key reads as 0, so maxlife is raised to 1 and saved.
        if (maxlife < 1)
            {
                maxlife = 1;
                PlayerPrefs.SetInt ("maxlife", maxlife);
            }

        life = maxlife;
    }
    void Update()
    {
        // life reaches -1 only through a Ship hit with no hearts shown; at 0 play continues with
        // none drawn.
        if (life < 0)
            {
                p = 0;
                Time.timeScale = 0;
            }
    }

    void OnGUI()
    {
        GUI.skin = guiSkin;

        GUI.Label (new Rect (5, 5, 300, 300), "Coins:" + coins);

        if (GUI.Button (new Rect (Screen.width / 2 - 150, 100-p, 300, 85), "Replay"))
            {
                // Time stays frozen here; Start in the reloaded scene sets timeScale back to 1.
                Application.LoadLevel (Application.loadedLevel);
            }


        if (GUI.Button (new Rect (Screen.width / 2 - 150, 200-p, 300, 85), "Exit"))
            {
                Time.timeScale = 1;
                Application.LoadLevel (0);
            }

        // Example: life 3 shows hearts 1 to 3 and hides 4 to 7; above seven lives, seven hearts
        // show.
        if (life >= 1)
            l1 = 0;
        else
            l1 = 900;

        if (life >= 2)
            l2 = 0;
        else
            l2 = 900;

        if (life >= 3)
            l3 = 0;
        else
            l3 = 900;

        if (life >= 4)
            l4 = 0;
        else
            l4 = 900;

        if (life >= 5)
            l5 = 0;
        else
            l5 = 900;

        if (life >= 6)
            l6 = 0;
        else
            l6 = 900;

        if (life >= 7)
            l7 = 0;
        else
            l7 = 900;

        GUI.Label (new Rect (0, Screen.height - 50 - l1 , 50, 50), heart);
        GUI.Label (new Rect (50, Screen.height - 50 - l2, 50, 50), heart);
        GUI.Label (new Rect (100, Screen.height - 50 - l3, 50, 50), heart);
        GUI.Label (new Rect (150, Screen.height - 50 - l4, 50, 50), heart);
        GUI.Label (new Rect (200, Screen.height - 50 - l5, 50, 50), heart);
        GUI.Label (new Rect (250, Screen.height - 50 - l6, 50, 50), heart);
        GUI.Label (new Rect (300, Screen.height - 50 - l7, 50, 50), heart);
    }

    void OnTriggerEnter(Collider other) {
        // Coins are saved only at an Ends trigger, so Replay or Exit drops those gathered here.
        if (other.collider.name == "Coin")
            {
                Destroy(other.gameObject);
                coins = coins + 1;
            }

        if (other.collider.name == "Ship")
            life = life-1;


        if (other.collider.name == "heart" && life < maxlife)
            {
                Destroy (other.gameObject);
                life = life + 1;
            }

        if (other.collider.name == "Ends1") 
            {
                PlayerPrefs.SetInt ("coins", coins);

            // Only the newest level reached advances progress, so replaying an earlier level
            // leaves it unchanged.
            if (level == 0)
                {
                    level = 1;
                    PlayerPrefs.SetInt ("level", level);
                }
            Application.LoadLevel (0);
            }

        if (other.collider.name == "Ends2") 
            {
                PlayerPrefs.SetInt ("coins", coins);

            if (level == 1)
                {
                    level = 2;
                    PlayerPrefs.SetInt ("level", level);
                }
            Application.LoadLevel (0);
            }

        if (other.collider.name == "Pult2") 
            {
                gameObjec.transform.position = new Vector3 (0, 0, 0);
            }
    }
}
