// Stand-ins for the ad and analytics services. No ad is shown and nothing is sent: the rewarded
// video reports at once that it was closed with the reward given, and an analytics event is
// printed.
using System;

namespace Polymer
{
    public static class RewardVideo
    {
        public static void Show(string placement, Action<bool, bool> onClosed)
        {
            Console.WriteLine("ad: rewarded video " + placement);
            onClosed(true, true);
        }
    }
}

namespace GameAnalyticsSDK
{
    public static class GameAnalytics
    {
        public static void NewDesignEvent(string eventName) => Console.WriteLine("analytics: " + eventName);
    }
}
