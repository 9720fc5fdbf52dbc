/*
 * Applies the red colour scheme to the game's UI, switches the six Scene1 category panels between
 * party colours and gray, and fills the Scene3 score icons. Every method finds UI objects by child
 * name under scene fields such as Scene1, Scene3 or Debate2, so renaming an object in the
 * hierarchy breaks the lookup. svd.selected_party picks the branch: 1 uses blue colours or
 * helpers, and 2 uses red. Scene3IconColor writes only the icons a score fills, so a panel shows
 * just the current score only if Scene3IconColorBlank cleared it first.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class XmlRead : MonoBehaviour
{
	/// <summary>
	/// Recolours the top bars, buttons and slider parts of Scene1–4, Debate1–3, the debate popups
	/// and the game over screen with the red palette, and sets sprites to the red entries. Each
	/// lookup chains FindChild by name. If any child is missing, GetComponent is called on null and
	/// throws, which stops the method partway and leaves the UI only partly red.
	/// </summary>
	void DoRed(){
		Scene1.transform.FindChild("Topbar_left").GetComponent<Image>().color = ourlightred;
		Scene1.transform.FindChild("Topbar_right").GetComponent<Image>().color = ourlightred;
		// partyicons needs at least two entries, because index 1 is the red party icon.
		Scene1.transform.FindChild("Party").FindChild("Iconpanel").FindChild("Image").GetComponent<Image>().sprite = partyicons [1];
		BG.transform.FindChild("StarTransition").GetComponent<Image>().color = ourlightred;
		// Colours all six Scene1 panels the same way. ButtonSwitch later grays the one just
		// played.
		DoRedScene1Panel ("Party");
		DoRedScene1Panel ("Public");
		DoRedScene1Panel ("Media");
		DoRedScene1Panel ("Staff");
		DoRedScene1Panel ("Business");
		DoRedScene1Panel ("Foreign");

		Scene2.transform.FindChild("Topbar_left").GetComponent<Image>().color = ourlightred;
		Scene2.transform.FindChild("Topbar_right").GetComponent<Image>().color = ourlightred;
		Button yesbut2 = Scene2.transform.FindChild("Yes").GetComponent<Button> ();
		// ColorBlock is a struct, so this is a copy. The edits take effect only when it is
		// assigned back to yesbut2.colors below.
		ColorBlock yesbutcolors2 = yesbut2.colors;
		yesbutcolors2.normalColor = ourlightred;
		yesbutcolors2.pressedColor = ourlightred;
		yesbutcolors2.highlightedColor = ourlightred;
		yesbutcolors2.disabledColor = ourgray;
		yesbut2.colors = yesbutcolors2;
		Button no2 = Scene2.transform.FindChild("No").GetComponent<Button> ();
		ColorBlock nobutcolors2 = no2.colors;
		// No keeps dark red in every state, so it stays distinct from the light-red Yes.
		nobutcolors2.normalColor = ourdarkred;
		nobutcolors2.pressedColor = ourdarkred;
		nobutcolors2.highlightedColor = ourdarkred;
		nobutcolors2.disabledColor = ourgray;
		no2.colors = nobutcolors2;

		// DebatepopUpBGRed needs at least six sprites, indices 0 to 5. Index 0 is shared by three
		// popups and index 2 by both mike images.
		DebatePopUpBefore.sprite = DebatepopUpBGRed [0];
		menuPopUp.sprite = DebatepopUpBGRed [0];
		buyPopUp.sprite = DebatepopUpBGRed [0];
		DebatePopUp.sprite = DebatepopUpBGRed [1];
		DebateMike.sprite = DebatepopUpBGRed [2];
		DebateThumbsUp.sprite = DebatepopUpBGRed [3];
		DebateThumbsDown.sprite = DebatepopUpBGRed [4];
		DebateOpponent.sprite = DebatepopUpBGRed [5];
		DebateMikeBefore.sprite = DebatepopUpBGRed [2];

		// icons[1] is also used for both game over icons, so icons needs at least two entries.
		Scene3.transform.FindChild ("Image_party").GetComponent<Image> ().sprite = icons [1];
		Scene3.transform.FindChild("Topbar_left").GetComponent<Image>().color = ourlightred;
		Scene3.transform.FindChild("Topbar_right").GetComponent<Image>().color = ourlightred;
		Button okbut3 = Scene3.transform.FindChild ("Ok").GetComponent<Button> ();
		ColorBlock okbutcolors3 = okbut3.colors;
		okbutcolors3.normalColor = ourlightred;
		// Unlike the Scene2 buttons, the Ok buttons change colour only when pressed, turning dark
		// red.
		okbutcolors3.pressedColor = ourdarkred;
		okbutcolors3.highlightedColor = ourlightred;
		okbutcolors3.disabledColor = ourgray;
		okbut3.colors = okbutcolors3;

		Scene4.transform.FindChild("Topbar_left").GetComponent<Image>().color = ourlightred;
		Scene4.transform.FindChild("Topbar_right").GetComponent<Image>().color = ourlightred;
		Button okbut = Scene4.transform.FindChild ("Ok").GetComponent<Button> ();
		ColorBlock okbutcolors = okbut.colors;
		okbutcolors.normalColor = ourlightred;
		okbutcolors.pressedColor = ourdarkred;
		okbutcolors.highlightedColor = ourlightred;
		okbutcolors.disabledColor = ourgray;
		okbut.colors = okbutcolors;

		Debate1.transform.FindChild("Topbar_left").GetComponent<Image>().color = ourlightred;
		Debate1.transform.FindChild("Topbar_right").GetComponent<Image>().color = ourlightred;
		Button debatebut1 = Debate1.transform.FindChild ("Debate1Button").GetComponent<Button> ();
		ColorBlock debatebutcolors1 = debatebut1.colors;
		debatebutcolors1.normalColor = ourlightred;
		debatebutcolors1.pressedColor = ourdarkred;
		debatebutcolors1.highlightedColor = ourlightred;
		debatebutcolors1.disabledColor = ourlightgray;
		debatebut1.colors = debatebutcolors1;

		// These paths follow Unity's default Slider layout, with "Fill Area/Fill" and "Handle
		// Slide Area/Handle". The fill is light red and the handle dark red.
		Debate1.transform.FindChild ("FactionText").FindChild ("FactionSlider").FindChild ("Fill Area").FindChild ("Fill").GetComponent<Image> ().color = ourlightred;
		Debate1.transform.FindChild ("FactionText").FindChild ("FactionSlider").FindChild ("Handle Slide Area").FindChild ("Handle").GetComponent<Image> ().color = ourdarkred;
		Debate1.transform.FindChild ("OppText").FindChild ("OppSlider").FindChild ("Fill Area").FindChild ("Fill").GetComponent<Image> ().color = ourlightred;
		Debate1.transform.FindChild ("OppText").FindChild ("OppSlider").FindChild ("Handle Slide Area").FindChild ("Handle").GetComponent<Image> ().color = ourdarkred;

		Debate2.transform.FindChild("Topbar_left").GetComponent<Image>().color = ourlightred;
		Debate2.transform.FindChild("Topbar_right").GetComponent<Image>().color = ourlightred;
		Button debatebut2 = Debate2.transform.FindChild ("Debate2Button").GetComponent<Button> ();
		ColorBlock debatebutcolors2 = debatebut2.colors;
		debatebutcolors2.normalColor = ourlightred;
		debatebutcolors2.pressedColor = ourdarkred;
		debatebutcolors2.highlightedColor = ourlightred;
		debatebutcolors2.disabledColor = ourlightgray;
		debatebut2.colors = debatebutcolors2;

		// Debate2 has one slider per category, nested under Panel and its category text object.
		Debate2.transform.FindChild ("Panel").FindChild ("PartyText").FindChild ("Slider_Party").FindChild ("Fill Area").FindChild ("Fill").GetComponent<Image> ().color = ourlightred;
		Debate2.transform.FindChild ("Panel").FindChild ("PartyText").FindChild ("Slider_Party").FindChild ("Handle Slide Area").FindChild ("Handle").GetComponent<Image> ().color = ourdarkred;

		Debate2.transform.FindChild ("Panel").FindChild ("PublicText").FindChild ("Slider_Public").FindChild ("Fill Area").FindChild ("Fill").GetComponent<Image> ().color = ourlightred;
		Debate2.transform.FindChild ("Panel").FindChild ("PublicText").FindChild ("Slider_Public").FindChild ("Handle Slide Area").FindChild ("Handle").GetComponent<Image> ().color = ourdarkred;

		Debate2.transform.FindChild ("Panel").FindChild ("MediaText").FindChild ("Slider_Media").FindChild ("Fill Area").FindChild ("Fill").GetComponent<Image> ().color = ourlightred;
		Debate2.transform.FindChild ("Panel").FindChild ("MediaText").FindChild ("Slider_Media").FindChild ("Handle Slide Area").FindChild ("Handle").GetComponent<Image> ().color = ourdarkred;

		Debate2.transform.FindChild ("Panel").FindChild ("ForeignText").FindChild ("Slider_Foreign").FindChild ("Fill Area").FindChild ("Fill").GetComponent<Image> ().color = ourlightred;
		Debate2.transform.FindChild ("Panel").FindChild ("ForeignText").FindChild ("Slider_Foreign").FindChild ("Handle Slide Area").FindChild ("Handle").GetComponent<Image> ().color = ourdarkred;

		Debate2.transform.FindChild ("Panel").FindChild ("BusinessText").FindChild ("Slider_Business").FindChild ("Fill Area").FindChild ("Fill").GetComponent<Image> ().color = ourlightred;
		Debate2.transform.FindChild ("Panel").FindChild ("BusinessText").FindChild ("Slider_Business").FindChild ("Handle Slide Area").FindChild ("Handle").GetComponent<Image> ().color = ourdarkred;

		Debate2.transform.FindChild ("Panel").FindChild ("StaffText").FindChild ("Slider_Staff").FindChild ("Fill Area").FindChild ("Fill").GetComponent<Image> ().color = ourlightred;
		Debate2.transform.FindChild ("Panel").FindChild ("StaffText").FindChild ("Slider_Staff").FindChild ("Handle Slide Area").FindChild ("Handle").GetComponent<Image> ().color = ourdarkred;

		Debate3.transform.FindChild("Topbar_left").GetComponent<Image>().color = ourlightred;
		Debate3.transform.FindChild("Topbar_right").GetComponent<Image>().color = ourlightred;
		Button debatebut3 = Debate3.transform.FindChild ("Debate3Button").GetComponent<Button> ();
		ColorBlock debatebutcolors3 = debatebut3.colors;
		debatebutcolors3.normalColor = ourlightred;
		debatebutcolors3.pressedColor = ourdarkred;
		debatebutcolors3.highlightedColor = ourlightred;
		debatebutcolors3.disabledColor = ourlightgray;
		debatebut3.colors = debatebutcolors3;

		// Debate3 has five opponent sliders, Opp1 to Opp5, coloured the same way as the Debate1
		// sliders.
		Debate3.transform.FindChild ("Opp1").FindChild ("Slider_Opp1").FindChild ("Fill Area").FindChild ("Fill").GetComponent<Image> ().color = ourlightred;
		Debate3.transform.FindChild ("Opp1").FindChild ("Slider_Opp1").FindChild ("Handle Slide Area").FindChild ("Handle").GetComponent<Image> ().color = ourdarkred;

		Debate3.transform.FindChild ("Opp2").FindChild ("Slider_Opp2").FindChild ("Fill Area").FindChild ("Fill").GetComponent<Image> ().color = ourlightred;
		Debate3.transform.FindChild ("Opp2").FindChild ("Slider_Opp2").FindChild ("Handle Slide Area").FindChild ("Handle").GetComponent<Image> ().color = ourdarkred;

		Debate3.transform.FindChild ("Opp3").FindChild ("Slider_Opp3").FindChild ("Fill Area").FindChild ("Fill").GetComponent<Image> ().color = ourlightred;
		Debate3.transform.FindChild ("Opp3").FindChild ("Slider_Opp3").FindChild ("Handle Slide Area").FindChild ("Handle").GetComponent<Image> ().color = ourdarkred;

		Debate3.transform.FindChild ("Opp4").FindChild ("Slider_Opp4").FindChild ("Fill Area").FindChild ("Fill").GetComponent<Image> ().color = ourlightred;
		Debate3.transform.FindChild ("Opp4").FindChild ("Slider_Opp4").FindChild ("Handle Slide Area").FindChild ("Handle").GetComponent<Image> ().color = ourdarkred;

		Debate3.transform.FindChild ("Opp5").FindChild ("Slider_Opp5").FindChild ("Fill Area").FindChild ("Fill").GetComponent<Image> ().color = ourlightred;
		Debate3.transform.FindChild ("Opp5").FindChild ("Slider_Opp5").FindChild ("Handle Slide Area").FindChild ("Handle").GetComponent<Image> ().color = ourdarkred;

		// The two popup buttons and the game over button get the same light, dark and light-gray
		// set as the debate buttons.
		Button okbut2 = DebateAfterPopup.transform.FindChild ("DebateAfterPopButton").GetComponent<Button> ();
		ColorBlock okbutcolors2 = okbut2.colors;
		okbutcolors2.normalColor = ourlightred;
		okbutcolors2.pressedColor = ourdarkred;
		okbutcolors2.highlightedColor = ourlightred;
		okbutcolors2.disabledColor = ourlightgray;
		okbut2.colors = okbutcolors2;

		Button debateprebut = DebateBeforePopup.transform.FindChild ("DebateBeforePopButton").GetComponent<Button> ();
		ColorBlock debateprebutcolors = debateprebut.colors;
		debateprebutcolors.normalColor = ourlightred;
		debateprebutcolors.pressedColor = ourdarkred;
		debateprebutcolors.highlightedColor = ourlightred;
		debateprebutcolors.disabledColor = ourlightgray;
		debateprebut.colors = debateprebutcolors;

		Button gameoverbut = GameOverScene.transform.FindChild ("GameOverMenuButton").GetComponent<Button> ();
		ColorBlock gameoverbutcolors = gameoverbut.colors;
		gameoverbutcolors.normalColor = ourlightred;
		gameoverbutcolors.pressedColor = ourdarkred;
		gameoverbutcolors.highlightedColor = ourlightred;
		gameoverbutcolors.disabledColor = ourlightgray;
		gameoverbut.colors = gameoverbutcolors;

		// Both icons get the sprite and then a red tint, and the Image colour multiplies the
		// sprite's colours.
		GameOverScene.transform.FindChild("iconleft").GetComponent<Image>().sprite = icons [1];
		GameOverScene.transform.FindChild("iconleft").GetComponent<Image>().color = ourlightred;

		GameOverScene.transform.FindChild("iconright").GetComponent<Image>().sprite = icons [1];
		GameOverScene.transform.FindChild("iconright").GetComponent<Image>().color = ourlightred;
	}

	/// <summary>
	/// parent must be a direct child of Scene1 that has a Button and children Number and
	/// Iconpanel/Image. The inner Image is set to white so its sprite shows untinted, while the
	/// gray variant tints it.
	/// </summary>
	void DoRedScene1Panel(string parent){
		Scene1.transform.FindChild(parent).FindChild("Number").GetComponent<Image>().color = ourdarkred;
		Scene1.transform.FindChild(parent).FindChild("Iconpanel").GetComponent<Image>().color = ourlightred;
		Scene1.transform.FindChild(parent).FindChild("Iconpanel").FindChild("Image").GetComponent<Image>().color = Color.white;
		Button but = Scene1.transform.FindChild (parent).GetComponent<Button> ();
		ColorBlock butcolors = but.colors;
		butcolors.normalColor = ourdarkred;
		butcolors.pressedColor = ourdarkred;
		butcolors.highlightedColor = ourdarkred;
		butcolors.disabledColor = ourgray;
		but.colors = butcolors;
	}
	/// <summary>
	/// All four button states are ourgray, so hovering or pressing a grayed panel changes nothing
	/// visible. Interactability is set by ButtonSwitch, not here.
	/// </summary>
	void DoGrayScene1Panel(string parent){
		Scene1.transform.FindChild(parent).FindChild("Number").GetComponent<Image>().color = ourgray;
		Scene1.transform.FindChild(parent).FindChild("Iconpanel").GetComponent<Image>().color = ourlightgray;
		Scene1.transform.FindChild(parent).FindChild("Iconpanel").FindChild("Image").GetComponent<Image>().color = ourlightlightgray;
		Button but = Scene1.transform.FindChild (parent).GetComponent<Button> ();
		ColorBlock butcolors = but.colors;
		butcolors.normalColor = ourgray;
		butcolors.pressedColor = ourgray;
		butcolors.highlightedColor = ourgray;
		butcolors.disabledColor = ourgray;
		but.colors = butcolors;
	}

	/// <summary>
	/// cat is the area just played (1 party, 2 public, 3 media, 4 foreign, 5 business, 6 staff):
	/// its Scene1 panel is grayed and its button not interactable, while the other five take the
	/// party's colour and can be pressed. 0 grays none.
	/// </summary>
	void ButtonSwitch(int cat){
		// Both arrays must stay in the cat order, where index i is category i+1. For example,
		// panels[3] "Foreign" pairs with cat4button.
		string[] panels = { "Party", "Public", "Media", "Foreign", "Business", "Staff" };
		Button[] buttons = { cat1button, cat2button, cat3button, cat4button, cat5button, cat6button };
		for (int i = 0; i < panels.Length; i++) {
			// Example: cat 3 grays "Media" and disables cat3button, and the other five are
			// recoloured. cat 0, or anything above 6, matches no index.
			if (i + 1 == cat) {
				DoGrayScene1Panel (panels [i]);
			} else if (svd.selected_party == 1) {
				DoBlueScene1Panel (panels [i]);
			} else if (svd.selected_party == 2) {
				DoRedScene1Panel (panels [i]);
			}
			// Runs for every panel whichever colour branch was taken, so the enabled state never
			// depends on selected_party.
			buttons [i].interactable = i + 1 != cat;
		}
	}

	/// <summary>
	/// For each of the six scores, the whole-icon count is score/10, using integer division that
	/// truncates toward zero. The half icon is chosen by the score's parity, not by the remainder
	/// after the tens. For example, partyScore 35 gives lp 3 and rem 1: three full icons plus the
	/// left half of the fourth. A score of 36 gives lp 3 and rem 0.
	/// </summary>
	void Scene3Icon(){

		// temprem is reused for all six scores and is reassigned before each call.
		int temprem;
		int temp_lp = svd.partyScore/10;
		// For a negative odd score, C# % returns -1, which is not 0, so temprem is 1. For example,
		// -3 gives lp 0 and fills the left half of icon 0.
		if(svd.partyScore%2==0){
			temprem = 0;
		}else{
			temprem = 1;
		}
		// The panel names must match children of Scene3. Each panel is coloured independently of
		// the others.
		Scene3IconColor (temp_lp,temprem,"PartyPanel");


		int temp_lp2 = svd.publicScore/10;
		if(svd.publicScore%2==0){
			temprem = 0;
		}else{
			temprem = 1;
		}
		Scene3IconColor (temp_lp2,temprem,"PublicPanel");


		int temp_lp3 = svd.mediaScore/10;
		if(svd.mediaScore%2==0){
			temprem = 0;
		}else{
			temprem = 1;
		}
		Scene3IconColor (temp_lp3,temprem,"MediaPanel");


		int temp_lp4 = svd.foreignScore/10;
		if(svd.foreignScore%2==0){
			temprem = 0;
		}else{
			temprem = 1;
		}
		Scene3IconColor (temp_lp4,temprem,"ForeignPanel");



		int temp_lp5 = svd.businessScore/10;
		if(svd.businessScore%2==0){
			temprem = 0;
		}else{
			temprem = 1;
		}
		Scene3IconColor (temp_lp5,temprem,"BusinessPanel");


		int temp_lp6 = svd.staffScore/10;
		if(svd.staffScore%2==0){
			temprem = 0;
		}else{
			temprem = 1;
		}
		Scene3IconColor (temp_lp6,temprem,"StaffPanel");

	}

	/// <summary>
	/// lp is the number of whole icons to fill, counting from child 0. When rem is 1, only the
	/// "left" half of child lp is filled. The panel must therefore have more than lp children when
	/// rem is 1, or GetChild throws. A score of -15 or less gives a negative lp, which has no half
	/// icon. Icons past the filled ones keep whatever colour they already had.
	/// </summary>
	void Scene3IconColor(int lp,int rem, string panel){
		// Fills both halves of children 0 to lp-1. When lp is 0 or less the loop does nothing. A
		// selected_party other than 1 or 2 leaves every icon unchanged, and the panel is found
		// again on each iteration.
		for(int i=0; i<lp; i=i+1) {
			if (svd.selected_party == 1) {
				Scene3.transform.FindChild (panel).GetChild (i).FindChild ("left").GetComponent<Image> ().color = ourlightblue;
				Scene3.transform.FindChild (panel).GetChild (i).FindChild ("right").GetComponent<Image> ().color = ourlightblue;
			}
			if (svd.selected_party == 2) {
				Scene3.transform.FindChild (panel).GetChild (i).FindChild ("left").GetComponent<Image> ().color = ourlightred;
				Scene3.transform.FindChild (panel).GetChild (i).FindChild ("right").GetComponent<Image> ().color = ourlightred;
			}
		}
		if(rem==1 && lp>=0){
			if (svd.selected_party == 1) {
				Scene3.transform.FindChild (panel).GetChild (lp).FindChild ("left").GetComponent<Image> ().color = ourlightblue;
			}
			if (svd.selected_party == 2) {
				Scene3.transform.FindChild (panel).GetChild (lp).FindChild ("left").GetComponent<Image> ().color = ourlightred;
			}
		}
	}

	/// <summary>
	/// The named panel must have at least 10 children, each with "left" and "right" Image
	/// children, or GetChild or FindChild fails.
	/// </summary>
	void Scene3IconColorBlank(string panel){
		// Always clears exactly ten icons, whatever the score, so a panel holds at most ten whole
		// icons.
		for(int i=0; i<10; i=i+1) {
			Scene3.transform.FindChild (panel).GetChild (i).FindChild ("left").GetComponent<Image> ().color = ourscene3lightgray;
			Scene3.transform.FindChild (panel).GetChild (i).FindChild ("right").GetComponent<Image> ().color = ourscene3lightgray;
			// The colour keeps ourscene3lightgray's RGB with alpha 0, which makes both halves
			// invisible. This transparent value replaces the opaque gray just set, so the icons
			// end up hidden until Scene3IconColor fills them.
			Color tempcolor = ourscene3lightgray;
			tempcolor.a = 0;
			Scene3.transform.FindChild (panel).GetChild (i).FindChild ("left").GetComponent<Image> ().color = tempcolor;
			Scene3.transform.FindChild (panel).GetChild (i).FindChild ("right").GetComponent<Image> ().color = tempcolor;
		}
	}


}
