// Stand-ins for the ad plug-ins (Heyzap and Vungle): an ad service is not rebuilt, so these only
// log what the game asks for and never show an ad.
using System;
using UnityEngine;

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;

		public static void Start(string publisherId, int flags)
		{
			Debug.Log("Ads: Heyzap start asked (" + publisherId + ")");
		}
	}
}

public static class Vungle
{
	public static Action<bool> adPlayableEvent;

	public static void init(string androidAppId, string iosAppId, string windowsAppId)
	{
		Debug.Log("Ads: Vungle init asked (" + androidAppId + ")");
	}
}
