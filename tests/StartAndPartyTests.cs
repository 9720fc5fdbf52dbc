/*
 * Drives the game by named step commands on a host and checks which screens are active after each
 * step. The step "wait:n" runs between actions, and the checks are made against the state it
 * leaves behind. Three things are checked: that the start screen gives way to party selection,
 * that the chosen party sets the candidate screen and the Scene1 colours, and that choosing a
 * candidate fills Scene1 with his name, five rivals and the opening scores.
 */
using System.Linq;
using UnityEngine.UI;
using Xunit;

public class StartAndPartyTests
{
	[Fact]
	public void StartGame_ShowsPartySelection_AndHidesTheStartScreenAfterTwoSeconds()
	{
		UnityHost host = Play.Start();
		Assert.True(host.game.StartGameScreen.activeSelf);

		host.Steps("StartGame", "wait:2");

		Assert.True(host.game.SelScene.activeSelf);
		Assert.False(host.game.StartGameScreen.activeSelf);
		Assert.StartsWith("[SelScene]", host.Screen());
	}

	[Theory]
	[InlineData(1, "#6ca1ff", "#437bc0")]
	[InlineData(2, "#ff6773", "#d84c64")]
	public void SelectParty_StoresIt_AndColoursTheScreensInItsScheme(int party, string light, string dark)
	{
		UnityHost host = Play.Start();
		host.Steps("StartGame", "wait:2", "SelectParty:" + party);

		Assert.Equal(party, host.Svd().selected_party);
		Assert.False(host.game.SelScene.activeSelf);
		// Party 1 opens the SelCanSceneDem screen and party 2 opens SelCanSceneRep, so exactly one
		// of the two is active.
		Assert.Equal(party == 1, host.game.SelCanSceneDem.activeSelf);
		Assert.Equal(party == 2, host.game.SelCanSceneRep.activeSelf);
		Assert.Equal(light, host.game.Scene1.transform.FindChild("Topbar_left").GetComponent<Image>().color.ToString());
		Assert.Equal(dark, host.game.Scene1.transform.FindChild("Media").FindChild("Number").GetComponent<Image>().color.ToString());
	}

	[Fact]
	public void SelectCandidate_ShowsScene1ForHim_WithTheOtherFiveAsRivals()
	{
		UnityHost host = Play.Start();
		// Candidate 3 with president image 9 is expected to give the name "Marty O'Mell" and the
		// five names below as rivals.
		host.Steps("StartGame", "wait:2", "SelectParty:1", "SelectCandidate:3", "setPresidentImage:9", "wait:6");

		Assert.True(host.game.Scene1.activeSelf);
		Assert.False(host.game.SelCanSceneDem.activeSelf);
		Assert.Equal("Marty O'Mell", host.game.presidentNameDem.text);
		Assert.Equal(new[] { "Barnie Sandors", "Hilarie Clindon", "Jimmy Web", "Joey Biddin", "Lincon Chef" },
			host.game.opp_name.Select(t => t.text).OrderBy(n => n));
		Assert.Equal(new[] { "10", "5", "5", "5", "10", "0" }, host.Scene1Scores());
		// Before any week has been played, LevelText reads 24.
		Assert.Equal("24", host.game.LevelText.text);
		Assert.Equal("1", host.game.buySupport.text);
	}

	[Fact]
	public void AWeekInAnArea_GraysOnlyThatPanel_AndDisablesOnlyItsButton()
	{
		UnityHost host = Play.Candidate();
		// GetCat uses 1-based area numbers and the arrays below are 0-based, so area 3 is index 2,
		// the Media panel.
		host.Steps("GetCat:3", "wait:3");

		Button[] buttons = { host.game.cat1button, host.game.cat2button, host.game.cat3button, host.game.cat4button, host.game.cat5button, host.game.cat6button };
		string[] panels = { "Party", "Public", "Media", "Foreign", "Business", "Staff" };
		for (int i = 0; i < 6; i++)
		{
			Assert.Equal(i != 2, buttons[i].interactable);
			string number = host.game.Scene1.transform.FindChild(panels[i]).FindChild("Number").GetComponent<Image>().color.ToString();
			// The chosen panel turns grey. The others keep "#d84c64", the dark tone the party-2
			// case above expects, so the candidate state this host starts from is on party 2.
			Assert.Equal(i == 2 ? "#9a9a9b" : "#d84c64", number);
		}
	}
}
