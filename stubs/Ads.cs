// Plain stand-ins for the Unity Ads, Chartboost and AdMob SDKs; each prints the ad it would show.
// Ready: UNITY_ADS=Finished|Skipped|Failed (the video's result) or CHARTBOOST=1.
using System;
using UnityEngine;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions { public Action<ShowResult> resultCallback; }

    public static class Advertisement
    {
        static string Result => Environment.GetEnvironmentVariable("UNITY_ADS");
        public static bool IsReady(string placementId) => Result != null;

        public static void Show(string placementId, ShowOptions options)
        {
            Console.WriteLine("Unity Ads video: " + placementId);
            options.resultCallback(Enum.Parse<ShowResult>(Result));
        }
    }
}

namespace ChartboostSDK
{
    public enum CBLocation { HomeScreen }

    public static class Chartboost
    {
        public static bool hasInterstitial(CBLocation at) => Environment.GetEnvironmentVariable("CHARTBOOST") == "1";
        public static void showInterstitial(CBLocation at) => Console.WriteLine("Chartboost interstitial: " + at);
    }
}

public class Admob : MonoBehaviour
{
    public void ShowInterstitial() => Console.WriteLine("AdMob interstitial");
}
