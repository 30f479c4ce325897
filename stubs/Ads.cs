// Stand-ins for the Heyzap and Chartboost ad services: no network; an ad fetched or cached is ready until shown once.
using System.Collections.Generic;
using UnityEngine;

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;
		public static void Start(string publisherId, int options) { Debug.Log("Heyzap started"); }
	}

	public static class HZIncentivizedAd
	{
		static bool ready;
		public static void Fetch() { ready = true; }
		public static bool IsAvailable() { return ready; }
		public static void Show() { if (ready) Debug.Log("Incentivized ad shown"); ready = false; }
	}
}

namespace ChartboostSDK
{
	public class CBLocation { public static readonly CBLocation Default = new CBLocation(); }

	public static class CBExternal
	{
		static HashSet<CBLocation> cached = new HashSet<CBLocation>();
		public static void cacheInterstitial(CBLocation location) { cached.Add(location); }
		public static void showInterstitial(CBLocation location) { if (cached.Remove(location)) Debug.Log("Interstitial shown"); }
	}
}
