/*
 * Ends a level when a collider enters this object's trigger. It shows the end menu, stops the
 * shared clock and prints the elapsed time as HH:MM:SS. It then keeps the lowest whole-second time
 * for the scene in PlayerPrefs and erases that scene's resume keys, so GameManagement.Start starts
 * a new run the next time instead of offering to load.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class EndLevel : MonoBehaviour
{
    public GameObject endLevelMenu;
    public Text timeText;
  private void OnTriggerEnter() 
  {
    endLevelMenu.SetActive(true);

    GlobalVariables.updateTimer = false;

    int hours = Mathf.FloorToInt(GlobalVariables.levelTimer / 3600f);
    int minutes = Mathf.FloorToInt((GlobalVariables.levelTimer % 3600f) / 60f);
    int seconds = Mathf.FloorToInt((GlobalVariables.levelTimer % 3600f) % 60f);
    
    timeText.text = string.Format("{0:D2}:{1:D2}:{2:D2}", hours, minutes, seconds);

    Scene scene = SceneManager.GetActiveScene();
    Debug.Log(scene.name);
    
    // PlayerPrefs.GetInt returns 0 for a missing key, so a stored 0 means there is no record yet.
    // The time is cut to whole seconds when stored, so 61.9 is saved as 61.
    if (PlayerPrefs.GetInt(scene.name + "_best_time") == 0 || GlobalVariables.levelTimer < PlayerPrefs.GetInt(scene.name + "_best_time")) {
        PlayerPrefs.SetInt(scene.name + "_best_time", (int)GlobalVariables.levelTimer);
    }

    PlayerPrefs.DeleteKey(scene.name + "_time_spent");
    PlayerPrefs.DeleteKey(scene.name + "_x_position");
    PlayerPrefs.DeleteKey(scene.name + "_y_position");
    PlayerPrefs.DeleteKey(scene.name + "_z_position");
  }
}
