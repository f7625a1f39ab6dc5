/*
 * Runs one level's session. Start either shows a dialog offering to resume saved progress or calls
 * GameNew, which drops the player at a random spawn point. While GlobalVariables.updateTimer is
 * true, Update adds frame time to GlobalVariables.levelTimer and autosaves about every two seconds
 * to PlayerPrefs keys prefixed with the scene name. The public pause, hint, load and new-game
 * methods switch menus and cameras and set that same flag: pausing clears it, and loading,
 * starting new and unpausing set it. EndLevel reads and clears the same globals and deletes the
 * same keys.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameManagement : MonoBehaviour
{
    
    public GameObject pauseMenu; // assign your pause menu in the inspector
    public GameObject pauseButton; // assign your pause button in the inspector
    public GameObject closeHintButton; // assign your close hint button in the inspector
    public Text timeText; // timer for tracking gameplay
    public Text hintTimerText; // display's hint timer countdown
    public Camera TopCamera; // top down camera for hints
    public GameObject mainControls; // player controls
    public GameObject playerMarker; // gameObject identifying player position in hint
    public GameObject loadDialog; // dialog asking if player wants to load previous session
    public GameObject player; // player object
    public GameObject terrain; // terrain object
    public GameObject floor; // floor object in some stages

    /// <summary>
    /// Seconds since the last autosave. It keeps growing while the clock is stopped, so the first
    /// running frame after a long pause saves at once.
    /// </summary>
    private float saveTimer; // least count to save the gameplay data system
    private int hintTime = 10; // specify length of top down view for hint
    /// <summary>
    /// Cached in Start. Its name prefixes every key GameSave writes and GameLoad reads, so Start
    /// must run before either of them.
    /// </summary>
    private Scene activeScene; // currently active level

    void Start()
    {
        // Any save or load before this line would use an empty scene name and miss the keys
        // written for this level.
        activeScene = SceneManager.GetActiveScene();

        // initialize global variables for tracking time
        GlobalVariables.levelTimer = 0;
        // The clock neither counts nor saves until GameLoad or GameNew starts it.
        GlobalVariables.updateTimer = false;

        // check for saved data and ask if they'd like to resume a saved game
        if (PlayerPrefs.HasKey(activeScene.name + "_time_spent") && PlayerPrefs.HasKey(activeScene.name + "_x_position") && PlayerPrefs.HasKey(activeScene.name + "_z_position")) {
            // The dialog stays up until GameLoad or GameNew hides it. Both methods hide it and
            // start the clock.
            loadDialog.SetActive(true);
        }
        else {
            // With no saved session there is nothing to ask, so a new run starts at once, which
            // also opens the hint view.
            GameNew();
        }

    }

    // Update is called once per frame
    void Update()
    {
        // levelTimer is a float count of seconds made by summing frame deltas. Any menu that
        // clears updateTimer freezes it.
        if (GlobalVariables.updateTimer) {
            GlobalVariables.levelTimer += Time.deltaTime;
        }

        // save game at least count
        if(saveTimer > 2f && GlobalVariables.updateTimer) {
            GameSave();
            saveTimer = 0f;
        }
    
        // The increment comes after the check, so a save happens on the first frame whose starting
        // count is already above 2.
        saveTimer += Time.deltaTime;
    }

    // called when game is paused
    public void GamePause() 
    {
        Debug.Log("GamePause");
        // display pause menu
        pauseMenu.SetActive(true);

        // update variable to pause clock
        GlobalVariables.updateTimer = false;

        // calculate official time
        int hours = Mathf.FloorToInt(GlobalVariables.levelTimer / 3600f);
        // Example: levelTimer 3725.4 gives hours floor(1.03) = 1, minutes floor(125.4 / 60) = 2
        // and seconds floor(125.4 % 60 = 5.4) = 5, shown as "01:02:05". D2 only pads, so 100 or
        // more hours print as three digits.
        int minutes = Mathf.FloorToInt((GlobalVariables.levelTimer % 3600f) / 60f);
        int seconds = Mathf.FloorToInt((GlobalVariables.levelTimer % 3600f) % 60f);
        
        // update pauseMenu timer text
        timeText.text = string.Format("{0:D2}:{1:D2}:{2:D2}", hours, minutes, seconds);
    }

    // called when player unpauses
    public void GameUnPause()
    {
        // Leaves the hint view as it is and only hides the menu and restarts the clock.
        Debug.Log("GameUnPause");

        // hide pause menu
        pauseMenu.SetActive(false);

        // update variable to let game clock resume
        GlobalVariables.updateTimer = true;
    }

    /// <summary>
    /// Opens the top-down hint before resuming, so the clock keeps running while the hint is on
    /// screen. The hint stays until CloseHint is called.
    /// </summary>
    public void GameUnPauseHint()
    {
        Debug.Log("GameUnPauseHint");
        ViewHint();
        GameUnPause();
    }

    /// <summary>
    /// Swaps the player's view for the top-down camera, with the marker showing the player's spot
    /// and the terrain and floor hidden. It does not touch updateTimer, so time spent here counts
    /// toward the level time whenever the clock is running.
    /// </summary>
    public void ViewHint() 
    {
        // turn on top camera
        TopCamera.gameObject.SetActive(true);
            
        // turn off terrain rendering
        terrain.GetComponent<Terrain>().enabled = false;
        
        // hide floor is some levels
        if (floor != null) {
            // floor is optional and left null in levels that have none, so it is only toggled when
            // assigned.
            floor.SetActive(false);
        }

        // hide player controls
        mainControls.GetComponent<Canvas>().enabled = false;

        // turn on marker
        playerMarker.SetActive(true);

        // hide pause button
        pauseButton.SetActive(false);

        // show close hint button
        closeHintButton.SetActive(true);
    }

    /// <summary>
    /// Reverses each change ViewHint makes, one for one, returning to the normal camera, terrain,
    /// floor, controls and pause button.
    /// </summary>
    public void CloseHint()
    {
        // turn off top camera
        TopCamera.gameObject.SetActive(false);
            
        // turn on terrain rendering
        terrain.GetComponent<Terrain>().enabled = true;

        // show floor is some levels
        if (floor != null) {
            floor.SetActive(true);
        }

        // show player controls
        mainControls.GetComponent<Canvas>().enabled = true;

        // turn off marker
        playerMarker.SetActive(false);

        // show pause button
        pauseButton.SetActive(true);

        // hide close hint button
        closeHintButton.SetActive(false);
    }

    /// <summary>
    /// Writes four floats keyed by the scene name: elapsed time and x, y and z. The position comes
    /// from playerMarker's transform, not from player. Only Update calls this, and only while the
    /// clock runs.
    /// </summary>
    void GameSave() 
    {
        Debug.Log("game has been saved");
        PlayerPrefs.SetFloat(activeScene.name + "_time_spent", GlobalVariables.levelTimer);
        PlayerPrefs.SetFloat(activeScene.name + "_x_position", playerMarker.transform.position.x);
        PlayerPrefs.SetFloat(activeScene.name + "_y_position", playerMarker.transform.position.y);
        PlayerPrefs.SetFloat(activeScene.name + "_z_position", playerMarker.transform.position.z);       
    }
    
    /// <summary>
    /// Reads back what GameSave wrote and restores the position onto player. Unlike GameNew it does
    /// not open the hint view.
    /// </summary>
    public void GameLoad() 
    {
        player.transform.position = new Vector3(PlayerPrefs.GetFloat(activeScene.name + "_x_position"), PlayerPrefs.GetFloat(activeScene.name + "_y_position"), PlayerPrefs.GetFloat(activeScene.name + "_z_position"));
        GlobalVariables.levelTimer = PlayerPrefs.GetFloat(activeScene.name + "_time_spent");
        // The clock restarts only after levelTimer holds the saved value, so counting continues
        // from the stored time rather than from 0.
        GlobalVariables.updateTimer = true;
        loadDialog.SetActive(false);
        // Hides the marker so only the normal view shows after resuming.
        playerMarker.SetActive(false);
    }

    /// <summary>
    /// Chooses a spawn point by matching the active scene name exactly against a fixed set of
    /// levels, each with ten hard-coded points at height 11. It then starts the clock, hides the
    /// load dialog and opens the hint view.
    /// </summary>
    public void GameNew() 
    {
        // Ten slots match the ten indexes Random.Range(0, 10) can return. Each branch refills
        // every slot before it picks one.
        Vector3[] pos = new Vector3[10];

        // randomized starting points
        if (SceneManager.GetActiveScene().name == "small_sand") {
            pos[0] = new Vector3(0, 11, 0);
            pos[1] = new Vector3(9, 11, 13);
            pos[2] = new Vector3(13, 11, -4);
            pos[3] = new Vector3(-9, 11, -9);
            pos[4] = new Vector3(-9, 11, 9);
            pos[5] = new Vector3(-4, 11, 4);
            pos[6] = new Vector3(9, 11, 9);
            pos[7] = new Vector3(0, 11, -9);
            pos[8] = new Vector3(13, 11, -9);
            pos[9] = new Vector3(-13, 11, -9);
            // The int overload of Random.Range excludes the upper bound, so rand is 0 to 9 and
            // always a valid index into pos.
            int rand = Random.Range(0, 10);
            player.transform.position = pos[rand];
        }
        else if (SceneManager.GetActiveScene().name == "medium_sand") {
            pos[0] = new Vector3(0, 11, 0);
            pos[1] = new Vector3(-9, 11, 9);
            pos[2] = new Vector3(9, 11, 9);
            pos[3] = new Vector3(9, 11, -9);
            pos[4] = new Vector3(-9, 11, -9);
            pos[5] = new Vector3(2, 11, 13);
            pos[6] = new Vector3(-13, 11, 6);
            pos[7] = new Vector3(-9, 11, -13);
            pos[8] = new Vector3(13, 11, -13);
            pos[9] = new Vector3(13, 11, 7);
            int rand = Random.Range(0, 10);
            player.transform.position = pos[rand];
        }
        else if (SceneManager.GetActiveScene().name == "large_sand") {
            pos[0] = new Vector3(0, 11, 0);
            pos[1] = new Vector3(-9, 11, 9);
            pos[2] = new Vector3(9, 11, 9);
            pos[3] = new Vector3(9, 11, -9);
            pos[4] = new Vector3(-9, 11, -9);
            pos[5] = new Vector3(-17, 11, 11);
            pos[6] = new Vector3(17, 11, 11);
            pos[7] = new Vector3(-17, 11, 5);
            pos[8] = new Vector3(13, 11, 13);
            pos[9] = new Vector3(-5, 11, 13);
            int rand = Random.Range(0, 10);
            player.transform.position = pos[rand];
        }
        else if (SceneManager.GetActiveScene().name == "small_wood") {
            pos[0] = new Vector3(6, 11, 2);
            pos[1] = new Vector3(-2, 11, -14);
            pos[2] = new Vector3(18, 11, 10);
            pos[3] = new Vector3(14, 11, 14);
            pos[4] = new Vector3(14, 11, 2);
            pos[5] = new Vector3(2, 11, 2);
            pos[6] = new Vector3(-2, 11, -18);
            pos[7] = new Vector3(18, 11, -18);
            pos[8] = new Vector3(10, 11, -10);
            pos[9] = new Vector3(-18, 11, -10);
            int rand = Random.Range(0, 10);
            player.transform.position = pos[rand];
        }
        else if (SceneManager.GetActiveScene().name == "medium_wood") {
            pos[0] = new Vector3(34, 11, -34);
            pos[1] = new Vector3(-25, 11, -38);
            pos[2] = new Vector3(2, 11, -34);
            pos[3] = new Vector3(18, 11, -26);
            pos[4] = new Vector3(-30, 11, 14);
            pos[5] = new Vector3(26, 11, -14);
            pos[6] = new Vector3(34, 11, 2);
            pos[7] = new Vector3(-14, 11, -30);
            pos[8] = new Vector3(9, 11, -2);
            pos[9] = new Vector3(34, 11, -38);
            int rand = Random.Range(0, 10);
            player.transform.position = pos[rand];
        }
        else if (SceneManager.GetActiveScene().name == "large_wood") {
            pos[0] = new Vector3(0, 11, 0);
            pos[1] = new Vector3(-54, 11, -54);
            pos[2] = new Vector3(50, 11, -58);
            pos[3] = new Vector3(-34, 11, -58);
            pos[4] = new Vector3(38, 11, 14);
            pos[5] = new Vector3(-26, 11, -34);
            pos[6] = new Vector3(-6, 11, -26);
            pos[7] = new Vector3(-14, 11, -30);
            pos[8] = new Vector3(6, 11, -54);
            pos[9] = new Vector3(-49, 11, -2);
            int rand = Random.Range(0, 10);
            player.transform.position = pos[rand];
        }
        else if (SceneManager.GetActiveScene().name == "small_stone") {
            pos[0] = new Vector3(-27, 11, -27);
            pos[1] = new Vector3(-16, 11, -27);
            pos[2] = new Vector3(-16, 11, -16);
            pos[3] = new Vector3(-2, 11, -15);
            pos[4] = new Vector3(-10, 11, -15);
            pos[5] = new Vector3(-4, 11, -3);
            pos[6] = new Vector3(8, 11, -27);
            pos[7] = new Vector3(26, 11, -21);
            pos[8] = new Vector3(20, 11, -22);
            pos[9] = new Vector3(-15, 11, -21);
            int rand = Random.Range(0, 10);
            player.transform.position = pos[rand];
        }
        else if (SceneManager.GetActiveScene().name == "medium_stone") {
            pos[0] = new Vector3(10, 11, -57);
            pos[1] = new Vector3(32, 11, -50);
            pos[2] = new Vector3(46, 11, -57);
            pos[3] = new Vector3(32, 11, 39);
            pos[4] = new Vector3(27, 11, 51);
            pos[5] = new Vector3(56, 11, 39);
            pos[6] = new Vector3(28, 11, 21);
            pos[7] = new Vector3(-21, 11, 9);
            pos[8] = new Vector3(-9, 11, 2);
            pos[9] = new Vector3(-51, 11, 44);
            int rand = Random.Range(0, 10);
            player.transform.position = pos[rand];
        }
        else if (SceneManager.GetActiveScene().name == "large_stone") {
            pos[0] = new Vector3(0, 11, 0);
            pos[1] = new Vector3(-14, 11, -3);
            pos[2] = new Vector3(-72, 11, -81);
            pos[3] = new Vector3(-75, 11, -68);
            pos[4] = new Vector3(-75, 11, 88);
            pos[5] = new Vector3(-75, 11, 52);
            pos[6] = new Vector3(82, 11, 81);
            pos[7] = new Vector3(69, 11, 87);
            pos[8] = new Vector3(21, 11, 82);
            pos[9] = new Vector3(3, 11, 82);
            int rand = Random.Range(0, 10);
            player.transform.position = pos[rand];
        }
        else if (SceneManager.GetActiveScene().name == "small_chainlink") {
            pos[0] = new Vector3(-18, 11, -16);
            pos[1] = new Vector3(-21, 11, -18);
            pos[2] = new Vector3(20, 11, -16);
            pos[3] = new Vector3(6, 11, -19);
            pos[4] = new Vector3(10, 11, -2);
            pos[5] = new Vector3(-2, 11, 11);
            pos[6] = new Vector3(-18, 11, -18);
            pos[7] = new Vector3(0, 11, 16);
            pos[8] = new Vector3(6, 11, 6);
            pos[9] = new Vector3(-16, 11, -14);
            int rand = Random.Range(0, 10);
            player.transform.position = pos[rand];
        }
        else if (SceneManager.GetActiveScene().name == "medium_chainlink") {
            pos[0] = new Vector3(-42, 11, -38);
            pos[1] = new Vector3(-44, 11, -36);
            pos[2] = new Vector3(-33, 11, -29);
            pos[3] = new Vector3(44, 11, -36);
            pos[4] = new Vector3(39, 11, -28);
            pos[5] = new Vector3(19, 11, -36);
            pos[6] = new Vector3(3, 11, -38);
            pos[7] = new Vector3(0, 11, 37);
            pos[8] = new Vector3(7, 11, 21);
            pos[9] = new Vector3(-29, 11, -19);
            int rand = Random.Range(0, 10);
            player.transform.position = pos[rand];
        }
        else if (SceneManager.GetActiveScene().name == "large_chainlink") {
            pos[0] = new Vector3(1, 11, 59);
            pos[1] = new Vector3(-6, 11, 52);
            pos[2] = new Vector3(39, 11, -3);
            pos[3] = new Vector3(66, 11, -53);
            pos[4] = new Vector3(38, 11, -53);
            pos[5] = new Vector3(10, 11, -51);
            pos[6] = new Vector3(-57, 11, -47);
            pos[7] = new Vector3(-51, 11, -32);
            pos[8] = new Vector3(-28, 11, -24);
            pos[9] = new Vector3(-15, 11, -7);
            int rand = Random.Range(0, 10);
            player.transform.position = pos[rand];
        }
        else if (SceneManager.GetActiveScene().name == "small_planet") {
            pos[0] = new Vector3(-21, 11, 19);
            pos[1] = new Vector3(-21, 11, 4);
            pos[2] = new Vector3(-21, 11, -27);
            pos[3] = new Vector3(-9, 11, -12);
            pos[4] = new Vector3(-3, 11, -27);
            pos[5] = new Vector3(-15, 11, 15);
            pos[6] = new Vector3(-15, 11, 27);
            pos[7] = new Vector3(-26, 11, 27);
            pos[8] = new Vector3(-22, 11, 8);
            pos[9] = new Vector3(-27, 11, -10);
            int rand = Random.Range(0, 10);
            player.transform.position = pos[rand];
        }
        else if (SceneManager.GetActiveScene().name == "medium_planet") {
            pos[0] = new Vector3(34, 11, -50);
            pos[1] = new Vector3(40, 11, -15);
            pos[2] = new Vector3(-27, 11, -57);
            pos[3] = new Vector3(-39, 11, -57);
            pos[4] = new Vector3(-51, 11, -51);
            pos[5] = new Vector3(-3, 11, 3);
            pos[6] = new Vector3(57, 11, 3);
            pos[7] = new Vector3(57, 11, 40);
            pos[8] = new Vector3(4, 11, 39);
            pos[9] = new Vector3(-55, 11, 21);
            int rand = Random.Range(0, 10);
            player.transform.position = pos[rand];
        }
        else if (SceneManager.GetActiveScene().name == "large_planet") {
            pos[0] = new Vector3(-27, 11, -52);
            pos[1] = new Vector3(-15, 11, -87);
            pos[2] = new Vector3(-86, 11, -63);
            pos[3] = new Vector3(-82, 11, -27);
            pos[4] = new Vector3(32, 11, -63);
            pos[5] = new Vector3(15, 11, -46);
            pos[6] = new Vector3(63, 11, -87);
            pos[7] = new Vector3(64, 11, -34);
            pos[8] = new Vector3(37, 11, -27);
            pos[9] = new Vector3(58, 11, 52);
            int rand = Random.Range(0, 10);
            player.transform.position = pos[rand];
        }
        else if (SceneManager.GetActiveScene().name == "small_banditcamp") {
            pos[0] = new Vector3(6, 11, -35);
            pos[1] = new Vector3(-6, 11, -28);
            pos[2] = new Vector3(18, 11, -21);
            pos[3] = new Vector3(18, 11, -28);
            pos[4] = new Vector3(36, 11, -11);
            pos[5] = new Vector3(30, 11, -14);
            pos[6] = new Vector3(12, 11, 10);
            pos[7] = new Vector3(18, 11, 14);
            pos[8] = new Vector3(30, 11, 21);
            pos[9] = new Vector3(24, 11, 4);
            int rand = Random.Range(0, 10);
            player.transform.position = pos[rand];
        }
        else if (SceneManager.GetActiveScene().name == "medium_banditcamp") {
            pos[0] = new Vector3(-48, 11, 46);
            pos[1] = new Vector3(-66, 11, 35);
            pos[2] = new Vector3(-60, 11, -3);
            pos[3] = new Vector3(0, 11, 53);
            pos[4] = new Vector3(36, 11, 39);
            pos[5] = new Vector3(60, 11, 25);
            pos[6] = new Vector3(66, 11, 21);
            pos[7] = new Vector3(36, 11, -52);
            pos[8] = new Vector3(60, 11, -31);
            pos[9] = new Vector3(60, 11, -11);
            int rand = Random.Range(0, 10);
            player.transform.position = pos[rand];
        }
        else if (SceneManager.GetActiveScene().name == "large_banditcamp") {
            pos[0] = new Vector3(18, 11, 98);
            pos[1] = new Vector3(30, 11, 84);
            pos[2] = new Vector3(90, 11, 35);
            pos[3] = new Vector3(96, 11, -67);
            pos[4] = new Vector3(60, 11, -59);
            pos[5] = new Vector3(-6, 11, -84);
            pos[6] = new Vector3(-60, 11, -87);
            pos[7] = new Vector3(-102, 11, -42);
            pos[8] = new Vector3(-42, 11, 70);
            pos[9] = new Vector3(-90, 11, 7);
            int rand = Random.Range(0, 10);
            player.transform.position = pos[rand];
        }

        // Runs for every scene name, including names that match no branch. In that case the player
        // keeps its placed position, but the clock still starts and the hint still opens.
        GlobalVariables.updateTimer = true;

        // hide load dialog
        loadDialog.SetActive(false);

        // show hint
        ViewHint();
    }
}
