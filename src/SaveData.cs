using System.Collections.Generic;

/// <summary>
/// One run of the game, as SaveAllData writes it and LoadAllData reads it back. A new SaveData is
/// a fresh run: its lists exist and are empty.
/// </summary>
public class SaveData
{
	public int multi;
	public int pollChangeFactor;
	public int buysupportnumber;
	public int selected_party;
	public int selected_candidate;
	public int partyScore;
	public int publicScore;
	public int mediaScore;
	public int foreignScore;
	public int businessScore;
	public int staffScore;
	public int pollScore;
	public int levelNumber;
	public int last_selected_cat;
	// One entry a week: the player's poll, then each rival's in opponentnames order.
	public List<int> pollScoreList = new List<int>();
	public List<int> Opp1pollScoreList = new List<int>();
	public List<int> Opp2pollScoreList = new List<int>();
	public List<int> Opp3pollScoreList = new List<int>();
	public List<int> Opp4pollScoreList = new List<int>();
	public List<int> Opp5pollScoreList = new List<int>();
	// The 1-based ids into elecQues of the questions still to be drawn in each area.
	public List<int> cat1 = new List<int>();
	public List<int> cat2 = new List<int>();
	public List<int> cat3 = new List<int>();
	public List<int> cat4 = new List<int>();
	public List<int> cat5 = new List<int>();
	public List<int> cat6 = new List<int>();
	public List<string> opponentnames = new List<string>();
	public List<EventInfo> elecQues = new List<EventInfo>();
}
