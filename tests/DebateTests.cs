/*
 * Tests the first debate of a party 2 game. Debate plays three weeks, splits the whole debate time
 * between the faction and rival sliders of each part, and checks that the parts' buttons open. The
 * facts then call DebateResult and compare the score changes and popup texts across 30 seeds and a
 * second debate.
 */
using System.Linq;
using Xunit;

public class DebateTests
{
	static readonly string[] Factions = { "Party", "Public", "Media", "Foreign", "Business", "Staff" };

	/// <summary>
	/// Plays three weeks, so the first debate is open, and spends its whole time as given.
	/// </summary>
	static UnityHost Debate(int seed, int factionTime, string factionSlider, string oppSlider)
	{
		UnityHost host = Play.Candidate(seed);
		host.Week(2);
		host.Week(3);
		host.Week(5);
		// The debate time is read after the weeks are played, and each opponent slider gets what
		// its faction slider leaves, so every pair spends the whole time.
		float time = host.game.debateTime;
		host.Steps("FactionSlider=" + factionTime, "OppSlider=" + (time - factionTime));
		Assert.True(host.game.Debate1Button.interactable);
		host.Steps("DebateCall2", factionSlider + "=" + factionTime, "DebateCall3", oppSlider + "=" + (time - factionTime));
		Assert.True(host.game.Debate3Button.interactable);
		return host;
	}

	[Fact]
	public void TheDebate_ScoresTheSliderTimes_AndAddsItsChangesToTheOldScores()
	{
		bool partyGainedMost = false;
		// Each seed must pass the per-faction checks, but the Party gain above 10 needs to appear
		// for only one of the 30 seeds.
		for (int seed = 1; seed <= 30; seed++)
		{
			UnityHost host = Debate(seed, 30, "Debate_Party", "Debate_Opp1");
			int[] before = host.Svd().Scores();

			host.Step("DebateResult");

			Assert.True(host.game.DebateAfterPopup.activeSelf);
			int[] change = host.Svd().Scores().Select((s, i) => s - before[i]).ToArray();
			for (int i = 0; i < 6; i++)
			{
				// Party and Staff are listed as for only above a gain of 5, the other four from 5
				// up; a change of -5 or less lists a faction as against.
				bool upper = i == 0 || i == 5 ? change[i] > 5 : change[i] >= 5;
				Assert.Equal(upper, host.game.debateAfterfactionfor.text.Contains(" " + Factions[i] + " "));
				Assert.Equal(change[i] <= -5, host.game.debateAfterfactionagainst.text.Contains(" " + Factions[i] + " "));
			}
			// Only more than 15 units of time can add more than 10: the others had none.
			partyGainedMost |= change[0] > 10;
			Assert.All(change.Skip(1), c => Assert.InRange(c, -5, 10));
		}
		Assert.True(partyGainedMost);
	}

	[Fact]
	public void ThePopupTexts_AreFreshEachDebate_AndItsButtonReturnsToScene1()
	{
		UnityHost host = Debate(1, 0, "Debate_Party", "Debate_Opp2");
		host.Steps("DebateResult", "DebateAfterPopUpClose");
		Assert.True(host.game.Scene1.activeSelf);
		Assert.False(host.game.DebateAfterPopup.activeSelf);
		for (int week = 4; week <= 9; week++)
		{
			// Weeks 4 to 9 play areas 5, 6, 1, 2, 3, 4 in turn.
			host.Week(week % 6 + 1);
		}
		host.Steps("DebateCall2", "DebateCall3", "DebateResult");

		Assert.Contains(host.game.debateAfteroppattack.text, new[] { "<color=green>Successful</color>", "<color=red>Unsuccessful</color>" });
		foreach (string faction in Factions)
		{
			// Splitting on the padded name and subtracting one counts how often it appears, so a
			// count above 1 means the text still holds lines from the first debate.
			int listed = host.game.debateAfterfactionfor.text.Split(" " + faction + " ").Length - 1;
			Assert.InRange(listed, 0, 1);
		}
	}
}
