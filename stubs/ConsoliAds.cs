// Stand-in for the ConsoliAds ad SDK and its ConsoliGSSUtills helper: no ad service is reached.
// Banner, interstitial and screen-log calls print a line; a rewarded video plays to its end at once.
using System;

public static class ConsoliAds
{
    public static event Action onRewardedVideoAdCompletedEvent;

    public static void rewardedVideoCompleted()
    {
        onRewardedVideoAdCompletedEvent?.Invoke();
    }
}

public static class ConsoliGSSUtills
{
    public static void showBanner() { Console.WriteLine("Ads: banner shown"); }
    public static void hideBanner() { Console.WriteLine("Ads: banner hidden"); }
    public static void showAd(int place) { Console.WriteLine("Ads: interstitial " + place); }
    public static void removeAds() { Console.WriteLine("Ads: removed"); }
    public static void logScreen(string screen) { Console.WriteLine("Log: " + screen); }

    public static void showRewardedVideo()
    {
        Console.WriteLine("Ads: rewarded video played");
        ConsoliAds.rewardedVideoCompleted();
    }
}
