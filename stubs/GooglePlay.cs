// Stand-ins for the Google Play sign-in and achievements plug-in: a sign-in service is not
// rebuilt. Requests are logged, and Connect reports a failed connection, as there is no Play
// service here.
using System;
using UnityEngine;

public class SA_Singleton<T> where T : new()
{
	static T instance;

	public static T Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new T();
			}
			return instance;
		}
	}
}

public class GooglePlayConnectionResult
{
	public bool IsSuccess;
	public string code;
}

public class GooglePlayConnection : SA_Singleton<GooglePlayConnection>
{
	public static Action<GooglePlayConnectionResult> ActionConnectionResultReceived;

	public void Connect()
	{
		Debug.Log("Google Play: connect asked");
		if (ActionConnectionResultReceived != null)
		{
			ActionConnectionResultReceived(new GooglePlayConnectionResult { IsSuccess = false, code = "SERVICE_MISSING" });
		}
	}
}

public class GooglePlayManager : SA_Singleton<GooglePlayManager>
{
	public void UnlockAchievementById(string achievementId)
	{
		Debug.Log("Google Play: unlock " + achievementId + " asked");
	}

	public void IncrementAchievementById(string achievementId, int steps)
	{
		Debug.Log("Google Play: increment " + achievementId + " by " + steps + " asked");
	}
}
