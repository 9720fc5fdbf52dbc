using System;
using System.IO;
using System.Reflection;
using UnityEngine.UI;
using Xunit;

// The games share the engine's clock, random draws and PlayerPrefs, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts and plays games as the example does, each in a fresh data folder unless resumed.
/// </summary>
static class Play
{
	public static UnityHost Start(int seed = 1)
	{
		Environment.SetEnvironmentVariable("GAME_DATA_DIR", Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N")));
		return Resume(seed);
	}

	/// <summary>
	/// A new start on the data folder of the last game.
	/// </summary>
	public static UnityHost Resume(int seed = 1)
	{
		UnityEngine.Random.InitState(seed);
		UnityHost host = new UnityHost();
		host.Start();
		return host;
	}

	/// <summary>
	/// A party 2 game with Teddy Cruise (10, 5, 0, 5, 10, 30) chosen and Scene1 shown.
	/// </summary>
	public static UnityHost Candidate(int seed = 1)
	{
		UnityHost host = Start(seed);
		host.Steps("StartGame", "wait:2", "SelectParty:2", "SelectCandidate:2", "setPresidentImage:2", "wait:6");
		return host;
	}

	public static void Steps(this UnityHost host, params string[] steps)
	{
		foreach (string step in steps)
		{
			host.Step(step);
		}
	}

	public static void Week(this UnityHost host, int area, int answer = 1)
	{
		host.Steps("GetCat:" + area, "wait:3", "GetAnswer:" + answer, "Scene3Ok");
	}

	public static SaveData Svd(this UnityHost host)
	{
		return (SaveData)typeof(XmlRead).GetField("svd", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(host.game);
	}

	public static int[] Scores(this SaveData svd)
	{
		return new[] { svd.partyScore, svd.publicScore, svd.mediaScore, svd.foreignScore, svd.businessScore, svd.staffScore };
	}

	public static string[] Scene1Scores(this UnityHost host)
	{
		return Array.ConvertAll(new[] { "Party", "Public", "Media", "Foreign", "Business", "Staff" },
			panel => host.game.Scene1.transform.FindChild(panel).FindChild("Number").FindChild("Text").GetComponent<Text>().text);
	}
}
