// Stand-in for the ad plug-in's missing classes (its enums and delegates stand in src/): the
// singleton, the AdMob controller, the banner, the month, the native message box and the event.
// It prints what an ad would show; the in-app request event comes only from a test's own
// dispatch call, never from the stand-in.
using System.Collections.Generic;
using UnityEngine;
using UnionAssets.FLE;

public class SA_Singleton<T> : MonoBehaviour where T : MonoBehaviour, new()
{
	static T created;

	// Made once, on an object that outlives scene loads.
	public static T instance
	{
		get
		{
			if (created == null)
			{
				created = new GameObject(typeof(T).Name).AddComponent<T>();
				DontDestroyOnLoad(created.gameObject);
			}
			return created;
		}
	}
}

public enum AndroidMonth { MARCH }

public class GoogleMobileAdBanner
{
	public GoogleMobileAdBanner(TextAnchor anchor, GADBannerSize size) { Debug.Log("ads: " + size + " banner at " + anchor); }
}

public class AndroidAdMobController : SA_Singleton<AndroidAdMobController>
{
	readonly Dictionary<string, List<System.Delegate>> listeners = new Dictionary<string, List<System.Delegate>>();
	string bannerUnitId, interstitialUnitId;

	public void Init(string adUnitId)
	{
		if (bannerUnitId != null) return;
		bannerUnitId = adUnitId;
		Debug.Log("ads: set up with banner unit " + adUnitId);
	}

	public void SetInterstisialsUnitID(string adUnitId) { interstitialUnitId = adUnitId; }
	public void SetGender(GoogleGenger gender) { }
	public void AddKeyword(string keyword) { }
	public void SetBirthday(int year, AndroidMonth month, int day) { }
	public void TagForChildDirectedTreatment(bool tagForChildDirectedTreatment) { }

	public void addEventListener(string eventName, EventHandlerFunction handler) { Listeners(eventName).Add(handler); }
	public void addEventListener(string eventName, DataEventHandlerFunction handler) { Listeners(eventName).Add(handler); }

	public GoogleMobileAdBanner CreateAdBanner(TextAnchor anchor, GADBannerSize size) { return new GoogleMobileAdBanner(anchor, size); }

	// The interstitial loads and opens at once.
	public void StartInterstitialAd()
	{
		Debug.Log("ads: interstitial from unit " + interstitialUnitId + " shown");
		dispatch("on_interstitial_ad_loaded");
		dispatch("on_interstitial_ad_opened");
	}

	public void RecordInAppResolution(GADInAppResolution resolution) { Debug.Log("ads: in-app resolution " + resolution); }

	// Delivers an event to every listener added for it, with either delegate type.
	public void dispatch(string eventName, object data = null)
	{
		foreach (System.Delegate handler in Listeners(eventName).ToArray())
		{
			if (handler is EventHandlerFunction plain) plain();
			else ((DataEventHandlerFunction)handler)(new CEvent(data));
		}
	}

	List<System.Delegate> Listeners(string eventName)
	{
		if (!listeners.ContainsKey(eventName)) listeners[eventName] = new List<System.Delegate>();
		return listeners[eventName];
	}
}

public static class AndroidNative
{
	public static void showMessage(string title, string message) { Debug.Log("phone: message \"" + title + "\": " + message); }
}

namespace UnionAssets.FLE
{
	public class CEvent
	{
		public CEvent(object data) { this.data = data; }
		public object data { get; }
	}
}
