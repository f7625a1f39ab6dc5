/*
 * Switches scenes by fixed name. Menu handlers load the level-select, scores and main scenes
 * directly. Level handlers first activate the assigned loading screen object, and ToMain first
 * asks the AdmobInter component on the same object to show an interstitial. QuitGame ends the
 * application. Each scene name must be listed in the build settings, or LoadScene fails for that
 * call.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class NavScript : MonoBehaviour
{
   /// <summary>
   /// This must be assigned in the Inspector before any level handler runs, or SetActive throws.
   /// </summary>
   public GameObject loadingScreen;
   
   //gameloop functions
   public void ToSmallLevels(){
      SceneManager.LoadScene("levels_small");
   }
   public void ToMediumLevels(){
      SceneManager.LoadScene("levels_medium");
   }
   public void ToLargeLevels(){
      SceneManager.LoadScene("levels_large");
   }
   public void ToMain(){
      // This needs an AdmobInter component on the same object; without one GetComponent returns
      // null and the call throws before the main scene is requested.
      gameObject.GetComponent<AdmobInter>().ShowInterstitial();

      SceneManager.LoadScene("main");
   }

   public void QuitGame() {
      Debug.Log("QuitGame");
      // Application.Quit has no effect in the editor, so there only the log line appears.
      Application.Quit();
   }

   public void ToScores(){
      SceneManager.LoadScene("scores");
   }


   //levels
   public void SmallSandLvl(){
      // The loading screen is activated before the load is requested. LoadScene completes the
      // switch in the next frame, and at that point the current scene, this object included, is
      // unloaded.
      loadingScreen.SetActive(true);
      SceneManager.LoadScene("small_sand");
   }
   public void MediumSandLvl(){
      loadingScreen.SetActive(true);
      SceneManager.LoadScene("medium_sand");
   }
   public void LargeSandLvl(){
      loadingScreen.SetActive(true);
      SceneManager.LoadScene("large_sand");
   }
   


   public void SmallWoodLvl(){
      loadingScreen.SetActive(true);
      SceneManager.LoadScene("small_wood");
   }
   public void MediumWoodLvl(){
      loadingScreen.SetActive(true);
      SceneManager.LoadScene("medium_wood");
   }
   public void LargeWoodLvl(){
      loadingScreen.SetActive(true);
      SceneManager.LoadScene("large_wood");
   }



   public void SmallStoneLvl(){
      loadingScreen.SetActive(true);
      SceneManager.LoadScene("small_stone");
   }
   public void MediumStoneLvl(){
      loadingScreen.SetActive(true);
      SceneManager.LoadScene("medium_stone");
   }
   public void LargeStoneLvl(){
      loadingScreen.SetActive(true);
      SceneManager.LoadScene("large_stone");
   }



   public void SmallChainlinkLvl(){
      loadingScreen.SetActive(true);
      SceneManager.LoadScene("small_chainlink");
   }
   public void MediumChainlinkLvl(){
      loadingScreen.SetActive(true);
      SceneManager.LoadScene("medium_chainlink");
   }
   public void LargeChainlinkLvl(){
      loadingScreen.SetActive(true);
      SceneManager.LoadScene("large_chainlink");
   }


   public void SmallPlanetLvl(){
      loadingScreen.SetActive(true);
      SceneManager.LoadScene("small_planet");
   }
   public void MediumPlanetLvl(){
      loadingScreen.SetActive(true);
      SceneManager.LoadScene("medium_planet");
   }
   public void LargePlanetLvl(){
      loadingScreen.SetActive(true);
      SceneManager.LoadScene("large_planet");
   }


   public void SmallBanditcampLvl(){
      loadingScreen.SetActive(true);
      SceneManager.LoadScene("small_banditcamp");
   }
   public void MediumBanditcampLvl(){
      loadingScreen.SetActive(true);
      SceneManager.LoadScene("medium_banditcamp");
   }
   public void LargeBanditcampLvl(){
      loadingScreen.SetActive(true);
      SceneManager.LoadScene("large_banditcamp");
   }
}
