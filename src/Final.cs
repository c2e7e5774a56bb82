/*
 * Runs the end-of-level screen. When enabled, it hides the pause panel and fills in the kill
 * count, gold and elapsed time. After three seconds it shows an ad, and one second later it
 * reveals final1 and final2. The buttons reset the time scale, write PlayerPrefs flags and load a
 * scene. NextLevel also advances the level and chooses a map.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Final : MonoBehaviour
{
    public GameObject pause;
    public WaveManager WaveManager;
    public Text Kills, Gold, TimeText;
    public GameObject Dinocounter;
    public GameObject admob;
    public GameObject final1;
    public GameObject final2;

    void OnEnable()
    {
        StartCoroutine(delayfinal());
        pause.SetActive(false);
        Kills.text = "" + WaveManager.killedNpcs;
        Gold.text = "+ " + PlayerPrefs.GetInt("GoldLevel");
        // For example, Timepositive 125.7 gives minutes 2 and seconds floor(5.7) = 5, shown as
        // "02:05".
        int minutes = Mathf.FloorToInt(Dinocounter.GetComponent<DinosaurCount>().Timepositive / 60F);
        int seconds = Mathf.FloorToInt(Dinocounter.GetComponent<DinosaurCount>().Timepositive - minutes * 60);
        TimeText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
    }
    IEnumerator delayfinal()
    {
        yield return new WaitForSeconds(3);
        ShowRewardedAd();
        yield return new WaitForSeconds(1);
        final1.gameObject.SetActive(true);
        final2.gameObject.SetActive(true);
    }

    public void Retry()
    {
        // Time.timeScale is global and carries across scene loads, so it is set back to 1 before
        // leaving.
        Time.timeScale = 1;
        PlayerPrefs.SetInt("EndLevel", 0);
        SceneManager.LoadScene("mansion");
    }
    public void BackMenu()
    {
        Time.timeScale = 1;
        PlayerPrefs.SetInt("ExitMenu", 1);
        PlayerPrefs.SetInt("EndLevel", 0);
        PlayerPrefs.SetInt("FREEMODE", 0);
        PlayerPrefs.SetInt("NonStopMode", 0);
        SceneManager.LoadScene("Main");
    }
    public void NextLevel()
    {
        Time.timeScale = 1;
        PlayerPrefs.SetInt("FREEMODE", 0);
        PlayerPrefs.SetInt("Level", PlayerPrefs.GetInt("Level") + 1);
        // Levels 10, 20 and 30 are stepped over: finishing level 9 lands on 10, which is bumped to
        // 11.
        if (PlayerPrefs.GetInt("Level") == 10 || PlayerPrefs.GetInt("Level") == 20 || PlayerPrefs.GetInt("Level") == 30)
        {
            PlayerPrefs.SetInt("Level", PlayerPrefs.GetInt("Level") + 1);
        }
        // Later checks overwrite earlier ones, so 11–20 gives Map 1 and 21–30 gives Map 2. Levels
        // up to 10 keep the stored Map.
        if (PlayerPrefs.GetInt("Level") > 10)
        {
            PlayerPrefs.SetInt("Map", 1);
        }
        if (PlayerPrefs.GetInt("Level") > 20)
        {
            PlayerPrefs.SetInt("Map", 2);
        }
        if (PlayerPrefs.GetInt("Level") > 30 || PlayerPrefs.GetInt("NonStopMode") == 1)
        {
            // The integer overload excludes the upper bound, so the map is 0, 1 or 2.
            int value = Random.Range(0, 3);
            PlayerPrefs.SetInt("Map", value);
        }
        SceneManager.LoadScene("Loading");
    }
    public void ShowRewardedAd()
    {
        // Unity Ads are tried first, then a Chartboost interstitial, then the Admob component as
        // the last fallback.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
        else if (ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.HomeScreen))
        {
            ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.HomeScreen);
        }
        else
        {
            admob.gameObject.GetComponent<Admob>().ShowInterstitial();
        }
    }
    void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
        // A skipped or failed rewarded video still leads to an Admob interstitial. A finished one
        // shows nothing more.
        if (result == ShowResult.Failed)
        {
            admob.gameObject.GetComponent<Admob>().ShowInterstitial();
        }
        if (result == ShowResult.Skipped)
        {
            admob.gameObject.GetComponent<Admob>().ShowInterstitial();
        }
    }
}
