// Stand-in for the Xbox Guide of XNA's GamerServices (marketplace, sign-in, keyboard UI): services
// that are not rebuilt here. It answers unpaid: the game stays in trial whatever
// SimulateTrialMode says, and the marketplace sells nothing. Only a test's own call can set
// IsTrialMode to false.
using System;

namespace Microsoft.Xna.Framework.GamerServices
{
    public static class Guide
    {
        public static bool SimulateTrialMode { get; set; }

        public static bool IsTrialMode { get; internal set; } = true;

        /// <summary>No Guide overlay is ever shown.</summary>
        public static bool IsVisible
        {
            get { return false; }
        }

        public static void ShowMarketplace(PlayerIndex player)
        {
        }

        public static void ShowSignIn(int paneCount, bool onlineOnly)
        {
        }

        /// <summary>No keyboard UI is shown, so every entry reads as cancelled.</summary>
        public static string EndShowKeyboardInput(IAsyncResult result)
        {
            return null;
        }
    }

    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game)
            : base(game)
        {
        }
    }
}
