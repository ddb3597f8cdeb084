// Stand-in for the StartApp ad SDK: one ad is ready after loadAd, and each ad or banner shown is
// reported on standard output.
using System;

namespace StartApp
{
    public static class StartAppWrapper
    {
        static bool adReady;

        public static void loadAd()
        {
            adReady = true;
        }

        /// <summary>
        /// Shows the ready ad; false when none is ready.
        /// </summary>
        public static bool showAd()
        {
            return Show("ad");
        }

        /// <summary>
        /// Shows the ready ad as an exit ad; false when none is ready.
        /// </summary>
        public static bool onBackPressed(string gameObjectName)
        {
            return Show("exit ad");
        }

        public static void showBannerAtTop()
        {
            Console.WriteLine("StartApp shows a banner at the top");
        }

        static bool Show(string kind)
        {
            if (!adReady)
            {
                return false;
            }
            adReady = false;
            Console.WriteLine("StartApp shows an " + kind);
            return true;
        }
    }
}
