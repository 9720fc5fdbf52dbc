/*
 * Plays weeks through step commands. GetCat:n picks area n, the wait shows an event in Scene2,
 * GetAnswer applies its deltas and opens Scene3, and Scene3Ok ends the week. The tests compare the
 * drawn events with events.xml read on its own, check the score and poll arithmetic, and check
 * that an area's event list empties and then refills. They also cover the chart rows the tooltip
 * reads and the weeks that open a debate. Week(n) is used as a helper that plays one whole week in
 * area n.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using UnityEngine;
using Xunit;

public class WeekTests
{
	/// <summary>
	/// The texts of events.xml for that party and area, read apart from the game.
	/// </summary>
	static List<string> EventTexts(int party, int area)
	{
		// The cast from an attribute to int throws if the party or area attribute is missing. A
		// "?" is appended because the screen shows each event text followed by "?".
		return XDocument.Load(Path.Combine(System.AppContext.BaseDirectory, "events.xml")).Root.Elements("event")
			.Where(e => (int)e.Attribute("party") == party && (int)e.Attribute("area") == area)
			.Select(e => e.Element("text").Value + "?").ToList();
	}

	static EventInfo Asked(UnityHost host)
	{
		// Single throws unless exactly one event in elecQues matches the shown text, so these
		// tests need the texts in that list to be unique.
		return host.Svd().elecQues.Single(e => e.text + "?" == host.game.eventText.text);
	}

	[Fact]
	public void AWeekInAnArea_AsksOneOfThePartysEventsInThatArea()
	{
		UnityHost host = Play.Candidate();
		host.Steps("GetCat:2", "wait:3");

		Assert.True(host.game.Scene2.activeSelf);
		Assert.Contains(host.game.eventText.text, EventTexts(2, 2));
		Assert.Equal("PUBLIC", host.game.Scene2.transform.FindChild("HeaderText").GetComponent<UnityEngine.UI.Text>().text);
		// Starting one week raises levelNumber to 1.
		Assert.Equal(1, host.Svd().levelNumber);
	}

	[Fact]
	public void ASecondAreaPressedWithinTheDelay_IsIgnored()
	{
		UnityHost host = Play.Candidate();
		// GetCat:3 comes one second after GetCat:2, inside the delay, so the event, the week count
		// and both buttons must stay as area 2 left them.
		host.Steps("GetCat:2", "wait:1", "GetCat:3", "wait:3");

		Assert.Contains(host.game.eventText.text, EventTexts(2, 2));
		Assert.Equal(1, host.Svd().levelNumber);
		Assert.True(host.game.PublicButton.interactable);
		Assert.True(host.game.MediaButton.interactable);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(0)]
	public void AnAnswer_AddsItsDeltasTimesMulti_AndShowsTheResult(int answer)
	{
		UnityHost host = Play.Candidate();
		int[] before = host.Svd().Scores();
		int pollBefore = host.Svd().pollScore;
		host.Steps("GetCat:4", "wait:3");
		// Answer 1 takes the event's yes deltas and answer 0 takes its no deltas.
		int[] deltas = answer == 1 ? Asked(host).yes : Asked(host).no;

		host.Step("GetAnswer:" + answer);

		SaveData svd = host.Svd();
		// Each score rises by 5 times its delta. For example, a media delta of 2 adds 10.
		Assert.Equal(before.Select((s, i) => s + 5 * deltas[i]), svd.Scores());
		Assert.True(host.game.Scene3.activeSelf);
		Assert.Equal(svd.mediaScore.ToString(), host.game.mediaScoreText.text);
		Assert.Equal((5 * deltas[5]).ToString(), host.game.staffScoreTextChange.text);
		// Party and staff count at half weight and integer division truncates. Scores of 10, 5, 5,
		// 5, 10 and 0 give (5+5+5+5+10+0)/5 = 6.
		int poll = (svd.partyScore / 2 + svd.publicScore + svd.mediaScore + svd.foreignScore + svd.businessScore + svd.staffScore / 2) / 5;
		Assert.Equal(poll, svd.pollScore);
		Assert.Equal(poll.ToString(), host.game.pollScoreText.text);
		Assert.Equal(poll - pollBefore, XmlRead.pollScoreChange);
	}

	[Fact]
	public void AnAnsweredEvent_IsNotAskedAgain_UntilItsAreaIsUsedUp()
	{
		UnityHost host = Play.Candidate();
		List<string> asked = new List<string>();
		// Party 2 has three events in area 6. Three answered weeks must ask each of them once and
		// leave cat6 empty.
		foreach (int week in Enumerable.Range(0, 3))
		{
			host.Steps("GetCat:6", "wait:3");
			asked.Add(host.game.eventText.text);
			host.Steps("GetAnswer:0", "Scene3Ok");
		}
		Assert.Equal(EventTexts(2, 6).OrderBy(t => t), asked.OrderBy(t => t));
		Assert.Empty(host.Svd().cat6);

		host.Steps("GetCat:6", "wait:3");

		// The fourth visit refills the list, and cat6 still holds 3, so the drawn event stays in
		// cat6 until the week is finished.
		Assert.Equal(3, host.Svd().cat6.Count);
		Assert.Contains(host.game.eventText.text, EventTexts(2, 6));
	}

	[Fact]
	public void AResultWithANegativeOddScore_StillShowsScene3()
	{
		UnityHost host = Play.Candidate();
		host.Steps("GetCat:1", "wait:3");
		// Index 2 is media. If no[2] is 1, the score is set to -20 and the answer brings it to
		// -15.
		host.Svd().mediaScore = -15 - 5 * Asked(host).no[2];

		host.Step("GetAnswer:0");

		Assert.Equal(-15, host.Svd().mediaScore);
		Assert.True(host.game.Scene3.activeSelf);
	}

	[Fact]
	public void EachWeek_AddsOnePointToEachLineOfTheChart_ReadByTheTooltip()
	{
		UnityHost host = Play.Candidate();
		// Two weeks give every one of the six chart rows two columns. Row 0 holds the player's
		// poll list, and row r holds opponent r's list, named by opponentnames[r-1].
		host.Week(2);
		host.Week(3);

		SaveData svd = host.Svd();
		CP.ProChart.ChartData2D chart = host.game.lineChart.chartData;
		Assert.Equal(6, chart.Rows);
		Assert.All(Enumerable.Range(0, 6), row => Assert.Equal(2, chart.Columns(row)));
		Assert.Equal(svd.pollScoreList, new List<int> { (int)chart[0, 0], (int)chart[0, 1] });
		Assert.Equal(svd.Opp3pollScoreList[1], chart[3, 1]);
		Assert.NotEqual(new[] { 0, 0 }, svd.Opp3pollScoreList);

		host.Step("hover:3,1");

		Assert.True(host.game.tooltip.gameObject.activeSelf);
		// The tooltip shows the row's name and the value with two decimals. Hovering at (-1,-1)
		// hides it.
		Assert.Equal(svd.opponentnames[2] + "\n" + svd.Opp3pollScoreList[1] + ".00", host.game.tooltipText.text);
		host.Step("hover:-1,-1");
		Assert.False(host.game.tooltip.gameObject.activeSelf);
	}

	[Fact]
	public void TheOkButton_OpensTheDebateAfterWeeks3_9_15And21_AndScene1Otherwise()
	{
		UnityHost host = Play.Candidate();
		for (int week = 1; week <= 22; week++)
		{
			// week % 6 + 1 cycles through the areas starting at area 2. Debates come every six
			// weeks starting at week 3, and the four debate steps return to Scene1 before
			// LevelText is checked.
			host.Week(week % 6 + 1);

			bool debate = week == 3 || week == 9 || week == 15 || week == 21;
			Assert.Equal(debate, host.game.Debate1.activeSelf);
			Assert.Equal(!debate, host.game.Scene1.activeSelf);
			Assert.False(host.game.Scene3.activeSelf);
			if (debate)
			{
				host.Steps("DebateCall2", "DebateCall3", "DebateResult", "DebateAfterPopUpClose");
			}
			Assert.Equal((24 - week).ToString(), host.game.LevelText.text);
		}
	}

	[Fact]
	public void FromWeek25_TheTooltipReadsTheTwoLineChart()
	{
		UnityHost host = Play.Candidate();
		for (int week = 1; week <= 25; week++)
		{
			host.Week(week % 6 + 1);
			if (host.game.Debate1.activeSelf)
			{
				host.Steps("DebateCall2", "DebateCall3", "DebateResult", "DebateAfterPopUpClose");
			}
		}

		SaveData svd = host.Svd();
		// After week 25 the chart keeps only two rows. Row 1 reads the first opponent, index 24 is
		// week 25, and row 2 no longer exists, so the tooltip stays hidden.
		Assert.Equal(2, host.game.lineChart.chartData.Rows);
		host.Step("hover:1,24");
		Assert.Equal(svd.opponentnames[0] + "\n" + svd.Opp1pollScoreList[24] + ".00", host.game.tooltipText.text);
		host.Step("hover:2,24");
		Assert.False(host.game.tooltip.gameObject.activeSelf);
	}
}
