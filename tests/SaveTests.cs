/*
 * Checks that a second start on the same data folder brings back the first run's choices, scores,
 * polls, rivals and area 2 questions, and shows Scene1 with only the second track played.
 */
using Xunit;

public class SaveTests
{
	[Fact]
	public void AFreshStartOnTheSameDataFolder_RestoresTheSavedRun_WithTheSecondTrack()
	{
		UnityHost first = Play.Candidate();
		first.Week(2);
		SaveData saved = first.Svd();

		// Resume keeps the data folder that Start set, so this host reads what the first game
		// saved.
		UnityHost second = Play.Resume();

		SaveData restored = second.Svd();
		Assert.Equal(2, restored.selected_party);
		Assert.Equal(2, restored.selected_candidate);
		Assert.Equal(saved.Scores(), restored.Scores());
		Assert.Equal(1, restored.levelNumber);
		Assert.Equal(saved.opponentnames, restored.opponentnames);
		Assert.Equal(saved.pollScoreList, restored.pollScoreList);
		Assert.Equal(saved.cat2, restored.cat2);
		Assert.True(second.game.Scene1.activeSelf);
		Assert.False(second.game.StartGameScreen.activeSelf);
		Assert.Equal("Teddy Cruise", second.game.presidentName.text);
		Assert.Equal(System.Array.ConvertAll(saved.Scores(), s => s.ToString()), second.Scene1Scores());
		Assert.Equal("23", second.game.LevelText.text);
		Assert.Equal(new[] { second.game.audiohandler.bg2 }, second.game.audiohandler.bgMusic.played);
	}

}
