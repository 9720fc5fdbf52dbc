/*
 * Runs the main screen of a Unity election game. Its inspector fields point to scenes, pop-ups,
 * debate sliders, scoreboard texts and candidate art. It also holds svd, a SaveData object that
 * carries the player's run between sessions. Awake reads the PlayerPrefs flags, loads svd from an
 * XML file when a save exists, and starts the ad SDKs. Start then uses svd's party and candidate
 * numbers to fill the UI and either resumes into Scene1 or shows the start screen. Update turns
 * the chart cell that the hover delegate records into a tooltip.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using UnityEngine.UI;
using CP.ProChart;
using Heyzap;
using System.IO;
using System.Xml.Serialization;

public partial class XmlRead : MonoBehaviour {


#pragma warning disable 0414
	private int lowerScore = 10;
	private int upperScore = 50;
	private int range = 5;
#pragma warning restore 0414

	//Declaring reference variables for other game objects
	public GameObject textAnim1;
	public GameObject textAnim2;
	public GameObject textAnim3;
	public GameObject textAnim4;
	public GameObject textAnim5;
	public GameObject textAnim6;

	/// <summary>
	/// Used when svd.selected_party is 2: candidate n reads index n-1. Start uses these both for
	/// the lower-right circle and for the end-screen image.
	/// </summary>
	public Sprite[] presidentCircles; //Images of REP candidates

	/// <summary>
	/// Used when svd.selected_party is 1: candidate n reads index n-1, so entries 0 to 5 must
	/// exist.
	/// </summary>
	public Sprite[] presidentCirclesDem; //Images of DEM candidates

	/// <summary>
	/// One array shared by both parties. Start reads index n-1 for a party 2 candidate and index
	/// n+5 for a party 1 candidate, so entries 0 to 11 must exist.
	/// </summary>
	public Sprite[] presidentDebateImages; //Dialog Box small images for Debates
	
	/// <summary>
	/// Indexed like presidentDebateImages. Start also sets this art on the candidate, win, menu,
	/// buy and selection images.
	/// </summary>
	public Sprite[] presidentDebateBigImages;

	public Sprite[] DebatepopUpBG; //DemocratDebateBoxFrame

	public Sprite[] DebatepopUpBGRed; //RepublicanDebateBoxFrame

	public Sprite[] partyicons; ///21 category icons

	/// <summary>
	/// Start writes the name to presidentName for party 2 and to presidentNameDem for party 1. The
	/// other party's field is left unchanged.
	/// </summary>
	public Text presidentName; 
	public Text presidentNameDem;

	/// <summary>
	/// Filled by Start with a party 2 candidate's three campaign points. Party 1 candidates use
	/// point1Dem to point3Dem instead.
	/// </summary>
	public Text point1;
	public Text point2;
	public Text point3;

	public IAPManager iapmanage; 

	/// <summary>
	/// Party 1 counterparts of point1 to point3, written only in the party 1 branches of Start.
	/// </summary>
	public Text point1Dem;
	public Text point2Dem;
	public Text point3Dem;

	public GameObject weeksAlert; // Shows the number of Weeks remaing to elections - Dialog Box

	public Text weeksLeft;
	public Text weeksLeftText;

	public GameObject SelectionSuccess; //Tip about the current score of the team


	public Text SelectionSuccessText;

	public Text OldPollScore1;
	public Text NewPollScore1;

	public GameObject presidentCircle;

	public Image presidentCircles2; //LowerRight corner video
	public Image DebatePopUpBefore; //Container for Dialog Boxes - before debate
	public Image DebatePopUp; //Container for Dialog Boxes - during debate
	public Image DebateMike; // Video - Microphone type
	public Image DebateMikeBefore; // Video - Microphone type
	public Image DebateThumbsUp; //Dialog Box Type - green
	public Image DebateThumbsDown; //Dialog Box Type - red
	public Image DebateOpponent; //Dialog Box Type - orange
	public Image presidentCircles2Dem; //LowerRight corner video
	public Image presidentDebate; //Dialog Box small images for Debates
	public Image presidentDebateBig; //Dialog Box big images for Debates


	public Image presidentCandImage; //Bio Video
	public Image presidentWinImage; //Bio Video
	public Image presidentEndImage; //Bio Video
	public Image presidentMenuImage; //Bio Video
	public Image presidentBuyImage; //Bio Video
	public Image menuPopUp; //Pause menu
	public Image buyPopUp; //Buy Power-up menu 
	public Image selectionImage; //Bio Video
	public Image partyImage; //Party images in menu frames 

	public AudioClip pop; //Sound effects- Clicks , etc.
	public AudioClip pop2;
	public AudioClip pop3;
	public AudioHandler audiohandler; //Play BG Music and SFX
	public AudioClip buttonClick1; //Sound files

	/// <summary>
	/// Replaced in Start by the AudioSource found on this GameObject, so any inspector value is
	/// overwritten.
	/// </summary>
	public AudioSource audio1;
	public AudioListener audiolistener1;

	public Animator tickanimation1;
	public Animator tickanimation2;

	public EventInfo eventInfo;
	public TextAsset eventQues; // Load events.xml - Events for each level

	public Text eventText; //Show random events before debates


	#region Scoreboard
	//Scoreboard
	public Text partyScoreText;
	public Text publicScoreText;
	public Text mediaScoreText;
	public Text foreignScoreText;
	public Text businessScoreText;
	public Text staffScoreText;
	public Text pollScoreText;
	//score text changes
	public Text partyScoreTextChange;
	public Text publicScoreTextChange;
	public Text mediaScoreTextChange;
	public Text foreignScoreTextChange;
	public Text businessScoreTextChange;
	public Text staffScoreTextChange;
	public Text pollScoreFinalText;
	//End of scoreboard
	#endregion

	public Text Opp1ScoreText; //Opponent name - Party
	public Text Opp2ScoreText; //Opponent name - Party
	public Text Opp3ScoreText; //Opponent name - Party
	public Text Opp4ScoreText; //Opponent name - Party
	public Text Opp5ScoreText; //Opponent name - Party
	public Text You; // Tick box - You
	public Text SideText;
	public Text LevelText; //Levels in Scene4

	/// <summary>
	/// Static, so one value is shared by every XmlRead instance. OldPollScore starts at 0 once per
	/// application run, not once per component.
	/// </summary>
	public static int NewPollScore;
	public static int OldPollScore = 0;

	public Texture2D shareTexture; 

	#region Score: Change used in end of level point assignment
	//Score save int
	public int selected_cat;
	public int selected_cat_id;
	public int select_id_final;
	#endregion General category score table

	/// <summary>
	/// The run's persisted state. LoadAllData assigns it and SaveAllData writes it to disk. Start
	/// reads the party and candidate from it, and Update reads the level number and opponent names.
	/// </summary>
	private SaveData svd;

    #region Changes to Score for each team
    /// <summary>
    /// Static, so these per-team changes are shared across all instances rather than held per
    /// component.
    /// </summary>
    public static int partyScoreChange;
	public static int publicScoreChange;
	public static int mediaScoreChange;
	public static int foreignScoreChange;
	public static int businessScoreChange;
	public static int staffScoreChange;
	public static int pollScoreChange;
    #endregion Score base per level 
	public static int pollAvg;
    public static int pollDebate;
	#region Scenes
	//Ref: Scenes in scehem
	public GameObject BG;
	public GameObject Scene1;
	public GameObject HowtoPlayPopUp;
	public GameObject Scene2;
	public GameObject Scene3;
	public GameObject SelScene;
	public GameObject Scene4;
	public GameObject SelCanSceneRep;
	public GameObject SelCanSceneDem;
	public GameObject Debate1;
	public GameObject Debate2;
	public GameObject Debate3;
	public GameObject Scene4_lvl1;
	public GameObject DebateAfterPopup;
	public GameObject DebateBeforePopup;
	public GameObject GameOverScene;
	public GameObject GameOverWinScene;
	public GameObject PresidentialPopup;
	public GameObject StartGameScreen;
	public GameObject MenuPopup;
	public GameObject BuyPopup;
	//End of scenes
	#endregion

	////Scene 2, Debate 1 - 1 OBJECTS
	public Slider FactionSlider;
	public Slider OppSlider;
	public Text Debate1Time;
	public Text FactionTimeText;
	public Text OppTimeText;
	public float debateTime;
	public float debateTimeFaction;
	public float debateTimeOpp;
	//End of 1 OBJECTS

	//Scene2, Debate2 - 2 OBJECTS
	public Slider Debate_Party;
	public Slider Debate_Public;
	public Slider Debate_Media;
	public Slider Debate_Foreign;
	public Slider Debate_Business;
	public Slider Debate_Staff;
	public Text Debate2Time;
	public Text Debate_Party_Time;
	public Text Debate_Public_Time;
	public Text Debate_Media_Time;
	public Text Debate_Foreign_Time;
	public Text Debate_Business_Time;
	public Text Debate_Staff_Time;
	public float debate2time;
	public float debate2partytime;
	public float debate2publictime;
	public float debate2mediatime;
	public float debate2foreigntime;
	public float debate2businesstime;
	public float debate2stafftime;
	//End of 2 OBJECTS

	//Scene2, Debate3 - 3 OBJECTS
	public Slider Debate_Opp1;
	public Slider Debate_Opp2;
	public Slider Debate_Opp3;
	public Slider Debate_Opp4;
	public Slider Debate_Opp5;
	public Text Debate3Time;
	public Text Debate_Opp1_Time;
	public Text Debate_Opp2_Time;
	public Text Debate_Opp3_Time;
	public Text Debate_Opp4_Time;
	public Text Debate_Opp5_Time;
	public Text Debate_Opp1_Name;
	public Text Debate_Opp2_Name;
	public Text Debate_Opp3_Name;
	public Text Debate_Opp4_Name;
	public Text Debate_Opp5_Name;
	public float debate3time;
	public float debate3opp1;
	public float debate3opp2;
	public float debate3opp3;
	public float debate3opp4;
	public float debate3opp5;
	/// <summary>
	/// Five slots, one per opponent, matching the five opponent rows that the tooltip can name.
	/// </summary>
	public Text[] opp_name = new Text[5];
	//END OF 3 OBJECTS

	#region Button Behaviours

	public Button Debate1Button;
	public Button Debate2Button;
	public Button Debate3Button;
	public Button cat1button;
	public Button cat2button;
	public Button cat3button;
	public Button cat4button;
	public Button cat5button;
	public Button cat6button;
	#endregion 

	/// <summary>
	/// Must be assigned, because OnEnable and OnDisable subscribe and unsubscribe through it with
	/// no null check.
	/// </summary>
	public LineChart lineChart;
	/// <summary>
	/// Both data sets are rebuilt on every OnEnable. Update reads dataSet for levels up to 24 and
	/// dataSetPres above 24.
	/// </summary>
	private ChartData2D dataSet;
	private ChartData2D dataSetPres;
	/// <summary>
	/// Shown, moved and filled by Update only while a chart cell is hovered.
	/// </summary>
	public RectTransform tooltip;
	public Text tooltipText;

	public Text buySupport;
	public Text Scene4msg;
	public Text debateAfterfactionfor;
	public Text debateAfterfactionagainst;
	public Text debateAfteroppattack;
	public Button buySupportButton;
	public Button debateAfterPopButton;
	public Button debateBeforePopupButton;
	public Button PresidentialPopupButton;
	public Button StartGameButton;

	public GameObject categoryIcon;

	/// <summary>
	/// Copies of the PlayerPrefs keys of the same names, read in Awake. Only the value 1 counts as
	/// set; a missing key gives 0.
	/// </summary>
	int savedfile = 0;
	int inProg = 0;

	public GameObject yesButton;
	public static int RatePopUp;

	/// <summary>
	/// Handed to the Vungle ad-playable event in Awake. Its body is empty, so the availability
	/// value it receives has no effect here.
	/// </summary>
	Action<bool> isAdAvailable = delegate(bool adIsAvailable) {
		
	};


	string rateText = "Enjoying Election Day? Please take a moment to rate it!";
	string rateUrl = "market://details?id=com.example.electionday";

	public List<int> cat1rem = new List<int>();
	public List<int> cat2rem = new List<int>();
	public List<int> cat3rem = new List<int>();
	public List<int> cat4rem = new List<int>();
	public List<int> cat5rem = new List<int>();
	public List<int> cat6rem = new List<int>();
	private List<int> opponentslots = new List<int>();
	private List<int> randomnumbers = new List<int>();

	/// <summary>
	/// Last selected and last hovered chart cell. -1 means none, and overRow alone decides whether
	/// Update shows the tooltip.
	/// </summary>
	private int row = -1;
	private int column = -1;
	private int overRow = -1;
	private int overColumn = -1;
	
	public Button PartyButton;
	public Button PublicButton;
	public Button MediaButton;
	public Button StaffButton;
	public Button BusinessButton;
	public Button ForeignButton;
	public Button RepButton;
	public Button DemButton;
	#region Pop Ups
	public GameObject enjoyPopup;
	public GameObject muteButton;
	public GameObject unMuteButton;
	public GameObject muteButton1;
	public GameObject unMuteButton1;
	#endregion
	public int debateAd;

	/// <summary>
	/// Label that Update shows for chart row 0, the player's own line.
	/// </summary>
	string firstName = "You";
	string lastName = "Trump";

	/// <summary>
	/// Seven slots by default, but an inspector-assigned array replaces this one together with its
	/// length.
	/// </summary>
	public Sprite[] icons = new Sprite[7];

	//2D random
	int[,] randreturndata = new int[4, 4];

	Color32 ourlightred = new Color32(255, 103, 115, 255); //#ff6773
	Color32 ourlightblue = new Color32(108, 161, 255, 255); //#6ca1ff
	Color32 ourdarkblue = new Color32(67, 123, 192, 255); //#437bc0
	Color32 ourgray = new Color32(154, 154, 155, 255); //#9a9a9b
	Color32 ourlightgray = new Color32(213, 214, 215, 255); //#d5d6d7
	Color32 ourlightlightgray = new Color32(246, 246, 246, 255); //#f6f6f6
	Color32 ourscene3lightgray = new Color32(247, 247, 250, 255); //#f7f7fa
	Color32 ourdarkred = new Color32(216, 76, 100, 255); //#d84c64

	/// <summary>
	/// Registered on lineChart in OnEnable. It only stores the selected cell for other code to
	/// read.
	/// </summary>
	public void OnSelectDelegate (int row, int column) {
		this.row = row;
		this.column = column;
	}

	/// <summary>
	/// Registered on lineChart in OnEnable. Update reads these values on the next frame to place
	/// and fill the tooltip.
	/// </summary>
	public void OnOverDelegate (int row, int column) {
		overRow = row;
		overColumn = column;
	}

	/// <summary>
	/// Creates fresh chart data on every enable, so values from an earlier enable are dropped. The
	/// handlers added here are removed in OnDisable, so each enable leaves exactly one subscription
	/// of each.
	/// </summary>
	void OnEnable () {
		dataSet = new ChartData2D();
		dataSetPres = new ChartData2D();
		lineChart.onSelectDelegate += OnSelectDelegate;
		lineChart.onOverDelegate += OnOverDelegate;
	}

	/// <summary>
	/// Removes the same two handlers, so the chart stops calling into this component while it is
	/// disabled.
	/// </summary>
	void OnDisable () {
		lineChart.onSelectDelegate -= OnSelectDelegate;
		lineChart.onOverDelegate -= OnOverDelegate;
	}


	void Awake(){ //Loaded even before OnEnable()
		Application.targetFrameRate = 60;
		// GetInt returns the default 0 when a key is missing, so a first launch has no save and no
		// run in progress.
		savedfile = PlayerPrefs.GetInt("savedfile", 0);
		inProg = PlayerPrefs.GetInt("inProg", 0);

		// Loads the XML save only when savedfile is exactly 1. Because Awake runs before Start,
		// svd is filled before Start reads it.
		if(savedfile == 1){
			LoadAllData();
			Debug.Log("data loaded");
		}

            //INIT heyzap ADS 
            HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		// Starts the Vungle SDK with its three app-id strings, then subscribes isAdAvailable to
		// its playable event.
		Vungle.init("YOUR_VUNGLE_APP_ID", "Test_iOS", "Test_Windows");
		Vungle.adPlayableEvent += isAdAvailable;
	}

	/// <summary>
	/// The saved run, in the data folder beside PlayerPrefs.
	/// </summary>
	string SaveFilePath { get { return Path.Combine(Application.persistentDataPath, "savedgame.xml"); } }

	/// <summary>
	/// Writes svd to the save file and marks in PlayerPrefs that a save exists, so the next Awake
	/// loads it.
	/// </summary>
	void SaveAllData(){
		// File.Create truncates any existing save, so each call replaces the previous run. The
		// using block closes the stream before the flag is written.
		XmlSerializer serializer = new XmlSerializer(typeof(SaveData));
		using (FileStream file = File.Create(SaveFilePath)) {
			serializer.Serialize(file, svd);
		}
		// Reached only if Serialize returns without throwing, so a failed write never newly sets
		// savedfile to 1.
		savedfile = 1;
		PlayerPrefs.SetInt("savedfile", savedfile);
	}

	/// <summary>
	/// Reads the save file back into svd.
	/// </summary>
	void LoadAllData(){
		// File.OpenRead throws if the file is missing, and Deserialize throws on XML it cannot map
		// to SaveData. Neither is caught here, so the exception passes up to Awake.
		XmlSerializer serializer = new XmlSerializer(typeof(SaveData));
		using (FileStream file = File.OpenRead(SaveFilePath)) {
			svd = (SaveData)serializer.Deserialize(file);
		}
	}

	/// <summary>
	/// Receives the result of the Connect call made in Start. It only logs success or the failure
	/// code.
	/// </summary>
	public void ActionConnectionResultReceived(GooglePlayConnectionResult result) {
		if(result.IsSuccess) {    
			Debug.Log("Connected!");
		} else {
			Debug.Log("Cnnection failed with code: "  + result.code.ToString());
		}
	}
    

	/// <summary>
	/// Shows the rating pop-up if it is due, connects to Google Play, restores the saved
	/// candidate's look when a run is in progress, then chooses the first screen.
	/// </summary>
	void Start (){
		// The rating pop-up opens only when RateGate is 1 and Rate is 0. Setting RateGate back to
		// 0 keeps it from reopening on later launches until something sets the gate again.
		if (PlayerPrefs.GetInt("RateGate") == 1 && PlayerPrefs.GetInt("Rate") == 0)
		{
			enjoyPopup.SetActive(true);
			PlayerPrefs.SetInt("RateGate", 0);

		}

		// register for connection events
		GooglePlayConnection.ActionConnectionResultReceived += ActionConnectionResultReceived;
		// Connect runs after the handler is attached, so a result raised during the call still
		// reaches ActionConnectionResultReceived.
		SA_Singleton<GooglePlayConnection>.Instance.Connect();


		//for loading player's data and what scene the player was in

		if (inProg == 1) {
			// Party 2 branch. Candidate n uses index n-1 in presidentCircles and in both debate
			// arrays; for example, candidate 3 reads index 2 everywhere. These blocks are separate
			// ifs, and at most one can match.
			if (svd.selected_party == 2 && svd.selected_candidate == 1) {
				Debug.Log ("Trump");
                presidentCircles2.sprite = presidentCircles[0];
				presidentDebate.sprite = presidentDebateImages[0];
				presidentDebateBig.sprite = presidentDebateBigImages[0];
				presidentCandImage.sprite = presidentDebateBigImages[0];
				presidentWinImage.sprite = presidentDebateBigImages[0];
				// Unlike the other candidate images, which use the big debate art, the end-screen
				// image uses the small circle art.
				presidentEndImage.sprite = presidentCircles[0];
				presidentMenuImage.sprite = presidentDebateBigImages[0];
				presidentBuyImage.sprite = presidentDebateBigImages[0];
				selectionImage.sprite = presidentDebateBigImages[0];
				presidentName.text = "Don Tromp";
				point1.text = "Curb illegal Immigration";
				point2.text = "Rebuild Veterans Administration";
				point3.text = "Stop Outsourcing";
			}

			if (svd.selected_party == 2 && svd.selected_candidate == 2) {
				Debug.Log ("Ted");
                presidentCircles2.sprite = presidentCircles[1];
				presidentDebate.sprite = presidentDebateImages[1];
				presidentDebateBig.sprite = presidentDebateBigImages[1];
				presidentCandImage.sprite = presidentDebateBigImages[1];
				presidentWinImage.sprite = presidentDebateBigImages[1];
				presidentEndImage.sprite = presidentCircles[1];
				presidentMenuImage.sprite = presidentDebateBigImages[1];
				presidentBuyImage.sprite = presidentDebateBigImages[1];
				selectionImage.sprite = presidentDebateBigImages[1];
				presidentName.text = "Teddy Cruise";
				point1.text = "Pro Guns";
				point2.text = "Supports repealing Obamacare";
				point3.text = "Strengthen Social Security";
			}

			if (svd.selected_party == 2 && svd.selected_candidate == 3) {
				Debug.Log ("Marco");
                presidentCircles2.sprite = presidentCircles[2];
				presidentDebate.sprite = presidentDebateImages[2];
				presidentDebateBig.sprite = presidentDebateBigImages[2];
				presidentCandImage.sprite = presidentDebateBigImages[2];
				presidentWinImage.sprite = presidentDebateBigImages[2];
				presidentEndImage.sprite = presidentCircles[2];
				presidentMenuImage.sprite = presidentDebateBigImages[2];
				presidentBuyImage.sprite = presidentDebateBigImages[2];
				selectionImage.sprite = presidentDebateBigImages[2];
				presidentName.text = "Mike Rube";
				point1.text = "No to Abortion";
				point2.text = "Sanctions on Iran";
				point3.text = "Secure Borders";
			}

			if (svd.selected_party == 2 && svd.selected_candidate == 4) {
				Debug.Log ("Ben");
                presidentCircles2.sprite = presidentCircles[3];
				presidentDebate.sprite = presidentDebateImages[3];
				presidentDebateBig.sprite = presidentDebateBigImages[3];
				presidentCandImage.sprite = presidentDebateBigImages[3];

				presidentWinImage.sprite = presidentDebateBigImages[3];
				presidentEndImage.sprite = presidentCircles[3];
				presidentMenuImage.sprite = presidentDebateBigImages[3];
				presidentBuyImage.sprite = presidentDebateBigImages[3];
				selectionImage.sprite = presidentDebateBigImages[3];
				presidentName.text = "Benn Kerson";
				point1.text = "Better Environment";
				point2.text = "Veterans Administration Reforms";
				point3.text = "Safer America";
			}

			if (svd.selected_party == 2 && svd.selected_candidate == 5) {
				Debug.Log ("Jeb");
                presidentCircles2.sprite = presidentCircles[4];
				presidentDebate.sprite = presidentDebateImages[4];
				presidentDebateBig.sprite = presidentDebateBigImages[4];

				presidentWinImage.sprite = presidentDebateBigImages[4];
				presidentCandImage.sprite = presidentDebateBigImages[4];
				presidentEndImage.sprite = presidentCircles[4];
				presidentMenuImage.sprite = presidentDebateBigImages[4];
				presidentBuyImage.sprite = presidentDebateBigImages[4];
				selectionImage.sprite = presidentDebateBigImages[4];
				presidentName.text = "Jebb Busch";
				point1.text = "Rebuild the Military";
				point2.text = "Border Control";
				point3.text = "Lesser Tax Bills";
			}

			// Last party 2 case. A candidate number outside 1 to 6 matches no block and leaves
			// every image and text at its inspector value.
			if (svd.selected_party == 2 && svd.selected_candidate == 6) {
				Debug.Log ("Carly");
                presidentCircles2.sprite = presidentCircles[5];
				presidentDebate.sprite = presidentDebateImages[5];
				presidentDebateBig.sprite = presidentDebateBigImages[5];

				presidentWinImage.sprite = presidentDebateBigImages[5];
				presidentCandImage.sprite = presidentDebateBigImages[5];
				presidentEndImage.sprite = presidentCircles[5];
				presidentMenuImage.sprite = presidentDebateBigImages[5];
				presidentBuyImage.sprite = presidentDebateBigImages[5];
				selectionImage.sprite = presidentDebateBigImages[5];
				presidentName.text = "Cerlie Florena";
				point1.text = "More Small Businesses";
				point2.text = "No to Planned Parenthood";
				point3.text = "Stronger Military";
			}

			/*
				* DEMS
			*/

			if (svd.selected_party == 1 && svd.selected_candidate == 1) {
				// Party 1 branch. It reads presidentCirclesDem at n-1 but the shared debate arrays
				// at n+5. For example, candidate 1 reads index 6 and candidate 6 reads index 11.
				// Only the Dem name and point texts are written.
				Debug.Log ("Hilary");
                // Only the party 1 corner image is set, so presidentCircles2 keeps whatever it
                // already showed.
                presidentCircles2Dem.sprite = presidentCirclesDem[0];
				presidentDebate.sprite = presidentDebateImages[6];
				presidentDebateBig.sprite = presidentDebateBigImages[6];

				presidentWinImage.sprite = presidentDebateBigImages[6];
				presidentCandImage.sprite = presidentDebateBigImages[6];
				presidentEndImage.sprite = presidentCirclesDem[0];
				presidentMenuImage.sprite = presidentDebateBigImages[6];
				presidentBuyImage.sprite = presidentDebateBigImages[6];
				selectionImage.sprite = presidentDebateBigImages[6];
				presidentNameDem.text = "Hilarie Clindon";
				point1Dem.text = "Immigration Reforms";
				point2Dem.text = "Quality Health Care";
				point3Dem.text = "World Class Education";
			}

			if (svd.selected_party == 1 && svd.selected_candidate == 2) {
				Debug.Log ("Bernie");
                presidentCircles2Dem.sprite = presidentCirclesDem[1];
				presidentDebate.sprite = presidentDebateImages[7];
				presidentDebateBig.sprite = presidentDebateBigImages[7];

				presidentWinImage.sprite = presidentDebateBigImages[7];
				presidentCandImage.sprite = presidentDebateBigImages[7];
				presidentEndImage.sprite = presidentCirclesDem[1];
				presidentMenuImage.sprite = presidentDebateBigImages[7];
				presidentBuyImage.sprite = presidentDebateBigImages[7];
				selectionImage.sprite = presidentDebateBigImages[7];
				presidentNameDem.text = "Barnie Sandors";
				point1Dem.text = "No more Institutional Racism";
				point2Dem.text = "Better National Infrastructure";
				point3Dem.text = "Tuition Free Public Colleges";
			}

			if (svd.selected_party == 1 && svd.selected_candidate == 3) {
				Debug.Log ("Martin");
                presidentCircles2Dem.sprite = presidentCirclesDem[2];
				presidentDebate.sprite = presidentDebateImages[8];
				presidentDebateBig.sprite = presidentDebateBigImages[8];

				presidentWinImage.sprite = presidentDebateBigImages[8];
				presidentCandImage.sprite = presidentDebateBigImages[8];
				presidentEndImage.sprite = presidentCirclesDem[2];
				presidentMenuImage.sprite = presidentDebateBigImages[8];
				presidentBuyImage.sprite = presidentDebateBigImages[8];
				selectionImage.sprite = presidentDebateBigImages[8];
				presidentNameDem.text = "Marty O'Mell";
				point1Dem.text = "Inclusive Economy";
				point2Dem.text = "Increased Minimum Wages";
				point3Dem.text = "Negotiations with Iran";
			}

			if (svd.selected_party == 1 && svd.selected_candidate == 4) {
				Debug.Log ("Joe");
                presidentCircles2Dem.sprite = presidentCirclesDem[3];
				presidentDebate.sprite = presidentDebateImages[9];
				presidentDebateBig.sprite = presidentDebateBigImages[9];

				presidentWinImage.sprite = presidentDebateBigImages[9];
				presidentCandImage.sprite = presidentDebateBigImages[9];
				presidentEndImage.sprite = presidentCirclesDem[3];
				presidentMenuImage.sprite = presidentDebateBigImages[9];
				presidentBuyImage.sprite = presidentDebateBigImages[9];
				selectionImage.sprite = presidentDebateBigImages[9];
				presidentNameDem.text = "Joey Biddin";
				point1Dem.text = "Welfare Reforms";
				point2Dem.text = "New Energy Sources";
				point3Dem.text = "Strengthened Police Force";
			}

			if (svd.selected_party == 1 && svd.selected_candidate == 5) {
				Debug.Log ("Lincoln");
                presidentCircles2Dem.sprite = presidentCirclesDem[4];
				presidentDebate.sprite = presidentDebateImages[10];
				presidentDebateBig.sprite = presidentDebateBigImages[10];

				presidentWinImage.sprite = presidentDebateBigImages[10];
				presidentCandImage.sprite = presidentDebateBigImages[10];
				presidentEndImage.sprite = presidentCirclesDem[4];
				presidentMenuImage.sprite = presidentDebateBigImages[10];
				presidentBuyImage.sprite = presidentDebateBigImages[10];
				selectionImage.sprite = presidentDebateBigImages[10];
				presidentNameDem.text = "Lincon Chef";
				point1Dem.text = "Fair Trade Agreements";
				point2Dem.text = "Ban Capital Punishments";
				point3Dem.text = "No Warrantless Wiretapping";
			}

			// Last of the twelve candidate blocks. A party value other than 1 or 2 skips them all.
			if (svd.selected_party == 1 && svd.selected_candidate == 6) {
				Debug.Log ("Jim");
                presidentCircles2Dem.sprite = presidentCirclesDem[5];
				presidentDebate.sprite = presidentDebateImages[11];
				presidentDebateBig.sprite = presidentDebateBigImages[11];

				presidentWinImage.sprite = presidentDebateBigImages[11];
				presidentCandImage.sprite = presidentDebateBigImages[11];
				presidentEndImage.sprite = presidentCirclesDem[5];
				presidentMenuImage.sprite = presidentDebateBigImages[11];
				presidentBuyImage.sprite = presidentDebateBigImages[11];
				selectionImage.sprite = presidentDebateBigImages[11];
				presidentNameDem.text = "Jimmy Web";
				point1Dem.text = "Military Funding";
				point2Dem.text = "Marriage Equality";
				point3Dem.text = "Cut Corporate Taxes";
			}
		}

		audio1 = GetComponent<AudioSource>();

		// A run in progress goes straight to Scene1 with the second background track and
		// Scene1Action. Otherwise only the start screen is activated.
		if (inProg == 1) {
			Scene1.SetActive (true);
			audiohandler.PlayBG2Invoker();
			Scene1Action();

		} else {
			StartGameScreen.SetActive(true);
		}
		// Every session starts debateAd at 0, whatever value the inspector gave it.
		debateAd = 0;
	}



	/// <summary>
	/// Runs every frame so the tooltip follows the hovered chart point and the pointer.
	/// </summary>
	void Update(){
		// Hidden whenever no cell is hovered, which OnOverDelegate marks with an overRow of -1.
		tooltip.gameObject.SetActive(overRow != -1);
		if (overRow != -1) {
			// Places the tooltip at the pointer plus half its size, scaled by its x scale. For
			// example, a 200 by 80 box at scale 1 sits at the pointer plus (100, 40).
			tooltip.anchoredPosition = (Vector2)Input.mousePosition + tooltip.sizeDelta * tooltip.localScale.x / 2f;
			// For levels up to 24, values come from dataSet. Row 0 is the player and row r (1 to
			// 5) is labelled with opponentnames[r-1]. The value is formatted to two decimals, so
			// 42.5 shows as 42.50.
			if(svd.levelNumber <= 24)
			{
			if (overRow == 0)
				tooltipText.text = string.Format("{0}\n{1:F2}", firstName, dataSet[overRow, overColumn]);
			if (overRow == 1)
				tooltipText.text = string.Format("{0}\n{1:F2}", svd.opponentnames[0].ToString(), dataSet[overRow, overColumn]);
			if (overRow == 2)
				tooltipText.text = string.Format("{0}\n{1:F2}", svd.opponentnames[1].ToString(), dataSet[overRow, overColumn]);
			if (overRow == 3)
				tooltipText.text = string.Format("{0}\n{1:F2}", svd.opponentnames[2].ToString(), dataSet[overRow, overColumn]);
			if (overRow == 4)
				tooltipText.text = string.Format("{0}\n{1:F2}", svd.opponentnames[3].ToString(), dataSet[overRow, overColumn]);
			if (overRow == 5)
				tooltipText.text = string.Format("{0}\n{1:F2}", svd.opponentnames[4].ToString(), dataSet[overRow, overColumn]);

			}
			// Above level 24, values come from dataSetPres, and only rows 0 and 1 get text: the
			// player and opponentnames[0]. For any other hovered row, the tooltip keeps its
			// previous text.
			if(svd.levelNumber > 24)
			{
				if (overRow == 0)
					tooltipText.text = string.Format("{0}\n{1:F2}", firstName, dataSetPres[overRow, overColumn]);
				if (overRow == 1)
					tooltipText.text = string.Format("{0}\n{1:F2}", svd.opponentnames[0].ToString(), dataSetPres[overRow, overColumn]);

	
			}
        }


	}
}
