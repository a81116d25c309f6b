// Stand-in for the StartApp ad SDK (StartApp.StartAppWrapper), which no registry serves: no network, one ad at a time,
// and a line printed when an ad shows or closes.
namespace StartApp
{
	public static class StartAppWrapper
	{
		internal static bool loaded, showing;

		public static void loadAd() { loaded = true; }

		public static void showAd()
		{
			if (!loaded) return;
			loaded = false;
			showing = true;
			UnityEngine.Engine.Print("ad shown: StartApp");
		}

		// Back closes a shown ad, else shows a loaded one; false when there is neither, and the caller goes on.
		public static bool onBackPressed(string gameObjectName)
		{
			if (showing)
			{
				showing = false;
				UnityEngine.Engine.Print("ad closed: StartApp");
				return true;
			}
			if (!loaded) return false;
			showAd();
			return true;
		}
	}
}
