using UnityEngine;
using UnityEngine.Advertisements;
using ChartboostSDK;

/// <summary>
/// Ads and in-app purchases for every scene. Lives on the "Integration_Manager" object of the main menu and is kept
/// across level loads; the copy made when the menu loads again removes itself.
/// </summary>
public class Integration_Manager : MonoBehaviour {

	public static Integration_Manager Instance;

	void Awake () {
		if(Instance != null && Instance != this)
		{
			Destroy(gameObject);
			return;
		}
		Instance = this;
		DontDestroyOnLoad(gameObject);
	}

	void Start () {
		Chartboost.cacheInterstitial(CBLocation.Default);
	}

	// Set by the remove_ads purchase, and read by Main_MenuUI and selectscene too.
	bool Ads_Removed () {
		return PlayerPrefs.GetInt("Ads_Removed", 0) == 1;
	}

	public void CB_First () {
		if(Ads_Removed())
			return;
		if(Chartboost.hasInterstitial(CBLocation.Default))
			Chartboost.showInterstitial(CBLocation.Default);
		else if(Advertisement.IsReady())
			Advertisement.Show();
		Chartboost.cacheInterstitial(CBLocation.Default);
	}

	public void Unity_First () {
		if(Ads_Removed())
			return;
		if(Advertisement.IsReady())
			Advertisement.Show();
		else if(Chartboost.hasInterstitial(CBLocation.Default))
			Chartboost.showInterstitial(CBLocation.Default);
		Chartboost.cacheInterstitial(CBLocation.Default);
	}

	public void Show_Banner () {
		if(!Ads_Removed())
			Advertisement.Banner.Show();
	}

	public void Hide_Banner () {
		Advertisement.Banner.Hide();
	}

	public void Hide_Banner2 () {
		Advertisement.Banner.Hide();
	}

	public void Purchase (string SKU) {
		InAppStore.Purchase(SKU, Purchase_Answered);
	}

	void Purchase_Answered (string SKU, bool paid) {
		if(!paid)
		{
			Main_MenuUI.Instance.Msg_Failed();
			return;
		}
		if(SKU == "remove_ads")
		{
			PlayerPrefs.SetInt("Ads_Removed", 1);
			Hide_Banner();
			Main_MenuUI.Instance.RA_DISABLE();
		}
		else if(SKU == "unlock_all")
		{
			PlayerPrefs.SetInt("unlockscene"+2, 1);
			PlayerPrefs.SetInt("unlockscene"+3, 1);
			PlayerPrefs.SetInt("unlockscene"+4, 1);
			Main_MenuUI.Instance.UL_DISABLE();
		}
		Main_MenuUI.Instance.Msg_Complete();
	}
}
