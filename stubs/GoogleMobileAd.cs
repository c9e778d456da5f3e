// Stand-in for the AdMob plug-in (GoogleMobileAd): there is no ad network here, so a requested interstitial loads at once.
using System;
using System.Collections.Generic;

public static class GoogleMobileAd {
	static readonly List<KeyValuePair<string, Action>> listeners = new List<KeyValuePair<string, Action>>();

	public static event Action OnInterstitialLoaded;

	public static void addEventListener (string eventName, Action handler) {
		listeners.Add(new KeyValuePair<string, Action>(eventName, handler));
	}

	public static void StartInterstitialAd () {
		Console.WriteLine("ad: interstitial requested");
		foreach (KeyValuePair<string, Action> listener in listeners.ToArray()) {
			if (listener.Key == "on_interstitial_ad_loaded") {
				listener.Value();
			}
		}
		if (OnInterstitialLoaded != null) {
			OnInterstitialLoaded();
		}
	}

	/// <summary>
	/// A fresh scene is a fresh start of the app: no listeners.
	/// </summary>
	internal static void Clear () {
		listeners.Clear();
		OnInterstitialLoaded = null;
	}
}
