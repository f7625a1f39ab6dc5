/*
 * Fills the best-time labels on the scores screen once, when the component starts. For each of
 * eighteen keys, six categories at three sizes, it reads an integer from PlayerPrefs, treats it as
 * whole seconds and writes it as hh:mm:ss into the Text component of the scene object with the
 * matching name. When no time is recorded it writes --:--:-- instead. The blocks share no state,
 * and each depends only on its own key and its own named object.
 */
using UnityEngine;
using UnityEngine.UI;

public class GetScores : MonoBehaviour
{
    /// <summary>
    /// Unity calls Start once, before this object's first frame, and nothing here reads the keys
    /// again afterwards.
    /// </summary>
    void Start()
    {
        // Get Time
        if(PlayerPrefs.GetInt("small_sand_best_time") == 0){
            // Find searches active objects by exact name and returns null when none matches, so
            // the scene needs an active object named smallSandScore with a Text component, or this
            // line throws.
            GameObject textGO = GameObject.Find("smallSandScore");
            textGO.GetComponent<Text>().text =  "--:--:--";
        } else {
            // The key is read a second time here, and the value is the same one tested above.
            int score = PlayerPrefs.GetInt("small_sand_best_time");

            // Splits whole seconds into hours, minutes and seconds: 3725 gives 3725 / 3600 = 1
            // hour, 3725 % 3600 = 125, 125 / 60 = 2 minutes and 125 % 60 = 5 seconds, shown as
            // 01:02:05.
            int hours = score / 3600;
            // Taking the remainder after whole hours first keeps minutes between 0 and 59 for any
            // non-negative score.
            int mins = (score % 3600) / 60;
            // This equals score % 60 because 3600 is a multiple of 60, and the result lies between
            // 0 and 59 for non-negative scores.
            int secs = (score % 3600) % 60;
            
            GameObject textGO = GameObject.Find("smallSandScore");
            // D2 pads each part to at least two digits but never truncates, so 100 hours or more
            // prints three or more hour digits, for example 360000 seconds as 100:00:00.
            textGO.GetComponent<Text>().text =  string.Format("{0:D2}:{1:D2}:{2:D2}", hours, mins, secs);
        }

        // Unlike the other categories, the medium and large sand keys test below 1, so a negative
        // stored value shows the placeholder here instead of being formatted.
        if(PlayerPrefs.GetInt("medium_sand_best_time") < 1){
            GameObject textGO = GameObject.Find("mediumSandScore");
            textGO.GetComponent<Text>().text =  "--:--:--";
        } else {
            int score = PlayerPrefs.GetInt("medium_sand_best_time");

            int hours = score / 3600;
            int mins = (score % 3600) / 60;
            int secs = (score % 3600) % 60;
            
            GameObject textGO = GameObject.Find("mediumSandScore");
            textGO.GetComponent<Text>().text =  string.Format("{0:D2}:{1:D2}:{2:D2}", hours, mins, secs);
        }

        // This uses the same rule as the medium sand block, where any value below 1 counts as no
        // recorded time.
        if(PlayerPrefs.GetInt("large_sand_best_time") < 1){
            GameObject textGO = GameObject.Find("largeSandScore");
            textGO.GetComponent<Text>().text =  "--:--:--";
        } else {
            int score = PlayerPrefs.GetInt("large_sand_best_time");

            int hours = score / 3600;
            int mins = (score % 3600) / 60;
            int secs = (score % 3600) % 60;
            
            GameObject textGO = GameObject.Find("largeSandScore");
            textGO.GetComponent<Text>().text =  string.Format("{0:D2}:{1:D2}:{2:D2}", hours, mins, secs);
        }



        // Here only exactly 0 gives the placeholder. A negative value reaches the formatting
        // branch, and because C# division and remainder keep the dividend's sign, -65 becomes
        // 00:-01:-05. A misspelled key reads as 0 and shows the placeholder, while a misspelled
        // object name makes Find return null and throw.
        if(PlayerPrefs.GetInt("small_wood_best_time") == 0){
            GameObject textGO = GameObject.Find("smallWoodScore");
            textGO.GetComponent<Text>().text =  "--:--:--";
        } else {
            int score = PlayerPrefs.GetInt("small_wood_best_time");

            int hours = score / 3600;
            int mins = (score % 3600) / 60;
            int secs = (score % 3600) % 60;
            
            GameObject textGO = GameObject.Find("smallWoodScore");
            textGO.GetComponent<Text>().text =  string.Format("{0:D2}:{1:D2}:{2:D2}", hours, mins, secs);
        }

        if(PlayerPrefs.GetInt("medium_wood_best_time") == 0){
            GameObject textGO = GameObject.Find("mediumWoodScore");
            textGO.GetComponent<Text>().text =  "--:--:--";
        } else {
            int score = PlayerPrefs.GetInt("medium_wood_best_time");

            int hours = score / 3600;
            int mins = (score % 3600) / 60;
            int secs = (score % 3600) % 60;
            
            GameObject textGO = GameObject.Find("mediumWoodScore");
            textGO.GetComponent<Text>().text =  string.Format("{0:D2}:{1:D2}:{2:D2}", hours, mins, secs);
        }

        if(PlayerPrefs.GetInt("large_wood_best_time") == 0){
            GameObject textGO = GameObject.Find("largeWoodScore");
            textGO.GetComponent<Text>().text =  "--:--:--";
        } else {
            int score = PlayerPrefs.GetInt("large_wood_best_time");

            int hours = score / 3600;
            int mins = (score % 3600) / 60;
            int secs = (score % 3600) % 60;
            
            GameObject textGO = GameObject.Find("largeWoodScore");
            textGO.GetComponent<Text>().text =  string.Format("{0:D2}:{1:D2}:{2:D2}", hours, mins, secs);
        }


        // The stone, chainlink, planet and banditcamp blocks repeat the wood pattern, and only the
        // key and the object name change from block to block.
        if(PlayerPrefs.GetInt("small_stone_best_time") == 0){
            GameObject textGO = GameObject.Find("smallStoneScore");
            textGO.GetComponent<Text>().text =  "--:--:--";
        } else {
            int score = PlayerPrefs.GetInt("small_stone_best_time");

            int hours = score / 3600;
            int mins = (score % 3600) / 60;
            int secs = (score % 3600) % 60;
            
            GameObject textGO = GameObject.Find("smallStoneScore");
            textGO.GetComponent<Text>().text =  string.Format("{0:D2}:{1:D2}:{2:D2}", hours, mins, secs);
        }

        if(PlayerPrefs.GetInt("medium_stone_best_time") == 0){
            GameObject textGO = GameObject.Find("mediumStoneScore");
            textGO.GetComponent<Text>().text =  "--:--:--";
        } else {
            int score = PlayerPrefs.GetInt("medium_stone_best_time");

            int hours = score / 3600;
            int mins = (score % 3600) / 60;
            int secs = (score % 3600) % 60;
            
            GameObject textGO = GameObject.Find("mediumStoneScore");
            textGO.GetComponent<Text>().text =  string.Format("{0:D2}:{1:D2}:{2:D2}", hours, mins, secs);
        }

        if(PlayerPrefs.GetInt("large_stone_best_time") == 0){
            GameObject textGO = GameObject.Find("largeStoneScore");
            textGO.GetComponent<Text>().text =  "--:--:--";
        } else {
            int score = PlayerPrefs.GetInt("large_stone_best_time");

            int hours = score / 3600;
            int mins = (score % 3600) / 60;
            int secs = (score % 3600) % 60;
            
            GameObject textGO = GameObject.Find("largeStoneScore");
            textGO.GetComponent<Text>().text =  string.Format("{0:D2}:{1:D2}:{2:D2}", hours, mins, secs);
        }



        // The formatting works as in the earlier blocks: a stored 59 shows as 00:00:59 and 60 as
        // 00:01:00.
        if(PlayerPrefs.GetInt("small_chainlink_best_time") == 0){
            GameObject textGO = GameObject.Find("smallChainlinkScore");
            textGO.GetComponent<Text>().text =  "--:--:--";
        } else {
            int score = PlayerPrefs.GetInt("small_chainlink_best_time");

            int hours = score / 3600;
            int mins = (score % 3600) / 60;
            int secs = (score % 3600) % 60;
            
            GameObject textGO = GameObject.Find("smallChainlinkScore");
            textGO.GetComponent<Text>().text =  string.Format("{0:D2}:{1:D2}:{2:D2}", hours, mins, secs);
        }

        if(PlayerPrefs.GetInt("medium_chainlink_best_time") == 0){
            GameObject textGO = GameObject.Find("mediumChainlinkScore");
            textGO.GetComponent<Text>().text =  "--:--:--";
        } else {
            int score = PlayerPrefs.GetInt("medium_chainlink_best_time");

            int hours = score / 3600;
            int mins = (score % 3600) / 60;
            int secs = (score % 3600) % 60;
            
            GameObject textGO = GameObject.Find("mediumChainlinkScore");
            textGO.GetComponent<Text>().text =  string.Format("{0:D2}:{1:D2}:{2:D2}", hours, mins, secs);
        }

        if(PlayerPrefs.GetInt("large_chainlink_best_time") == 0){
            GameObject textGO = GameObject.Find("largeChainlinkScore");
            textGO.GetComponent<Text>().text =  "--:--:--";
        } else {
            int score = PlayerPrefs.GetInt("large_chainlink_best_time");

            int hours = score / 3600;
            int mins = (score % 3600) / 60;
            int secs = (score % 3600) % 60;
            
            GameObject textGO = GameObject.Find("largeChainlinkScore");
            textGO.GetComponent<Text>().text =  string.Format("{0:D2}:{1:D2}:{2:D2}", hours, mins, secs);
        }


        if(PlayerPrefs.GetInt("small_planet_best_time") == 0){
            GameObject textGO = GameObject.Find("smallPlanetScore");
            textGO.GetComponent<Text>().text =  "--:--:--";
        } else {
            int score = PlayerPrefs.GetInt("small_planet_best_time");

            int hours = score / 3600;
            int mins = (score % 3600) / 60;
            int secs = (score % 3600) % 60;
            
            GameObject textGO = GameObject.Find("smallPlanetScore");
            textGO.GetComponent<Text>().text =  string.Format("{0:D2}:{1:D2}:{2:D2}", hours, mins, secs);
        }

        if(PlayerPrefs.GetInt("medium_planet_best_time") == 0){
            GameObject textGO = GameObject.Find("mediumPlanetScore");
            textGO.GetComponent<Text>().text =  "--:--:--";
        } else {
            int score = PlayerPrefs.GetInt("medium_planet_best_time");

            int hours = score / 3600;
            int mins = (score % 3600) / 60;
            int secs = (score % 3600) % 60;
            
            GameObject textGO = GameObject.Find("mediumPlanetScore");
            textGO.GetComponent<Text>().text =  string.Format("{0:D2}:{1:D2}:{2:D2}", hours, mins, secs);
        }

        if(PlayerPrefs.GetInt("large_planet_best_time") == 0){
            GameObject textGO = GameObject.Find("largePlanetScore");
            textGO.GetComponent<Text>().text =  "--:--:--";
        } else {
            int score = PlayerPrefs.GetInt("large_planet_best_time");

            int hours = score / 3600;
            int mins = (score % 3600) / 60;
            int secs = (score % 3600) % 60;
            
            GameObject textGO = GameObject.Find("largePlanetScore");
            textGO.GetComponent<Text>().text =  string.Format("{0:D2}:{1:D2}:{2:D2}", hours, mins, secs);
        }


        if(PlayerPrefs.GetInt("small_banditcamp_best_time") == 0){
            GameObject textGO = GameObject.Find("smallBanditcampScore");
            textGO.GetComponent<Text>().text =  "--:--:--";
        } else {
            int score = PlayerPrefs.GetInt("small_banditcamp_best_time");

            int hours = score / 3600;
            int mins = (score % 3600) / 60;
            int secs = (score % 3600) % 60;
            
            GameObject textGO = GameObject.Find("smallBanditcampScore");
            textGO.GetComponent<Text>().text =  string.Format("{0:D2}:{1:D2}:{2:D2}", hours, mins, secs);
        }

        if(PlayerPrefs.GetInt("medium_banditcamp_best_time") == 0){
            GameObject textGO = GameObject.Find("mediumBanditcampScore");
            textGO.GetComponent<Text>().text =  "--:--:--";
        } else {
            int score = PlayerPrefs.GetInt("medium_banditcamp_best_time");

            int hours = score / 3600;
            int mins = (score % 3600) / 60;
            int secs = (score % 3600) % 60;
            
            GameObject textGO = GameObject.Find("mediumBanditcampScore");
            textGO.GetComponent<Text>().text =  string.Format("{0:D2}:{1:D2}:{2:D2}", hours, mins, secs);
        }

        // After this last block Start ends. A Find that threw in any earlier block stops every
        // block after it, so those labels keep whatever text the scene gave them.
        if(PlayerPrefs.GetInt("large_banditcamp_best_time") == 0){
            GameObject textGO = GameObject.Find("largeBanditcampScore");
            textGO.GetComponent<Text>().text =  "--:--:--";
        } else {
            int score = PlayerPrefs.GetInt("large_banditcamp_best_time");

            int hours = score / 3600;
            int mins = (score % 3600) / 60;
            int secs = (score % 3600) % 60;
            
            GameObject textGO = GameObject.Find("largeBanditcampScore");
            textGO.GetComponent<Text>().text =  string.Format("{0:D2}:{1:D2}:{2:D2}", hours, mins, secs);
        }
    }
}
