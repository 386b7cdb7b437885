// Stand-in for the Unity Ads service (UnityEngine.Advertisements): an ad is always ready, and
// showing one prints a line naming its placement.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool IsReady(string placementId) { return true; }
        public static void Show(string placementId) { Console.WriteLine("Unity Ads: showing " + placementId); }
    }
}
