// Stand-ins for the Chartboost and Unity Ads SDKs, which no registry serves: no network; an interstitial is ready once
// cached (Chartboost) or always (Unity Ads), and a line is printed when an ad or the banner shows or hides.
namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation();
	}

	public static class Chartboost
	{
		internal static bool cached;
		public static bool hasInterstitial(CBLocation location) { return cached; }
		public static void cacheInterstitial(CBLocation location) { cached = true; }

		public static void showInterstitial(CBLocation location)
		{
			if (!cached) return;
			cached = false;
			UnityEngine.Engine.Print("ad shown: Chartboost interstitial");
		}
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool IsReady() { return true; }
		public static void Show() { Engine.Print("ad shown: Unity Ads"); }

		public static class Banner
		{
			public static void Show() { Engine.Print("banner shown"); }
			public static void Hide() { Engine.Print("banner hidden"); }
		}
	}
}
