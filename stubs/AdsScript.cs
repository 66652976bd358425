// Stand-in for the game's ad service. No ad is shown: each call prints which one would.
using System;

public class AdsScript
{
    public static void ShowAdOnLevelCompleteOrPause() => Console.WriteLine("ad: level complete or pause");

    public static void ShowAdOnLevelFail() => Console.WriteLine("ad: level fail");

    public static void AdmobInter() => Console.WriteLine("ad: interstitial");

    public static void ShowRightBanner() => Console.WriteLine("ad: right banner");

    public static void ShowRightSmallBanner() => Console.WriteLine("ad: right small banner");
}
