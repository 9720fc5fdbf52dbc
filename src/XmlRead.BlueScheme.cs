/*
 * Recolours the game's UI into a blue scheme. It tints Image and Text colours, rewrites each
 * Button's ColorBlock states, colours slider fill and handle images, and swaps sprites taken from
 * the class's sprite arrays. DoBlue walks the screens one after another, and it calls
 * DoBlueScene1Panel once for each of the six Scene1 panels. Everything it touches is a field of
 * the class, which it reads: the scene roots, the colours ourlightblue, ourdarkblue, ourgray and
 * ourlightgray, and the arrays DebatepopUpBG, presidentCirclesDem and icons. All of these must be
 * assigned before the first call. Elements are found by child-name paths, so renaming an object in
 * the hierarchy breaks the lookup for it.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class XmlRead : MonoBehaviour
{
	/// <summary>
	/// Each step looks up an element by name and writes to it straight away, with no null checks.
	/// If FindChild returns null for a renamed or missing child, the following GetComponent throws,
	/// and every element later in this method keeps its old colours.
	/// </summary>
	private void DoBlue(){
		/*Scene 1*/
		Scene1.transform.FindChild("Topbar_left").GetComponent<Image>().color = ourlightblue;
		Scene1.transform.FindChild("Topbar_right").GetComponent<Image>().color = ourlightblue;
		BG.transform.FindChild("StarTransition").GetComponent<Image>().color = ourlightblue;
		// Only index 0 of presidentCirclesDem is used, so that array needs at least one entry.
		presidentCircles2Dem.sprite = presidentCirclesDem[0];
		GameOverScene.transform.FindChild("Pic (3)").GetComponent<Image>().color = ourlightblue;
		GameOverWinScene.transform.FindChild("Pic (3)").GetComponent<Image>().color = ourlightblue;
		GameOverWinScene.transform.FindChild("Pic (5)").GetComponent<Image>().color = ourlightblue;
		GameOverWinScene.transform.FindChild("Pic (6)").GetComponent<Image>().color = ourlightblue;
		GameOverWinScene.transform.FindChild("Pic (7)").GetComponent<Image>().color = ourlightblue;
		// Indices 0 to 5 of DebatepopUpBG are read, so it must hold at least six sprites. Index 0
		// is the shared background for three popups, and index 2 is reused by both microphone
		// images.
		DebatePopUpBefore.sprite = DebatepopUpBG[0];
		menuPopUp.sprite = DebatepopUpBG[0];
		buyPopUp.sprite = DebatepopUpBG[0];
		DebatePopUp.sprite = DebatepopUpBG[1];
		DebateMike.sprite = DebatepopUpBG[2];
		DebateThumbsUp.sprite = DebatepopUpBG[3];
		DebateThumbsDown.sprite = DebatepopUpBG[4];
		DebateOpponent.sprite = DebatepopUpBG[5];
		DebateMikeBefore.sprite = DebatepopUpBG[2];

		// Each name must match a direct child of Scene1 that has the layout DoBlueScene1Panel
		// expects.
		DoBlueScene1Panel ("Party");
		DoBlueScene1Panel ("Public");
		DoBlueScene1Panel ("Media");
		DoBlueScene1Panel ("Staff");
		DoBlueScene1Panel ("Business");
		DoBlueScene1Panel ("Foreign");

		/*Scene 2*/
		Scene2.transform.FindChild("Topbar_left").GetComponent<Image>().color = ourlightblue;
		Scene2.transform.FindChild("Topbar_right").GetComponent<Image>().color = ourlightblue;
		// ColorBlock is a struct, so the copy read from colors is changed and then assigned back.
		// Without the final assignment, the button would keep its old colours.
		Button Scene2Button = Scene2.transform.FindChild("Yes").GetComponent<Button>();
		ColorBlock colorsScene2 = Scene2Button.colors;
		// Yes uses light blue for normal, pressed and highlighted alike, so pressing it shows no
		// colour change. No does the same with dark blue. Both use ourgray when disabled.
		colorsScene2.normalColor = ourlightblue;
		colorsScene2.pressedColor = ourlightblue;
		colorsScene2.highlightedColor = ourlightblue;
		colorsScene2.disabledColor = ourgray;
		Scene2Button.colors = colorsScene2;
		Button Scene2Button2 = Scene2.transform.FindChild("No").GetComponent<Button>();		
		ColorBlock colorsScene22 = Scene2Button2.colors;
		colorsScene22.normalColor = ourdarkblue;
		colorsScene22.pressedColor = ourdarkblue;
		colorsScene22.highlightedColor = ourdarkblue;
		colorsScene22.disabledColor = ourgray;
		Scene2Button2.colors = colorsScene22;
		
		/*PPC*/
		Button PPButton = PresidentialPopup.transform.FindChild("PresidentialPopButton").GetComponent<Button>();
		ColorBlock colorsPPButton = PPButton.colors;
		colorsPPButton.normalColor = ourlightblue;
		colorsPPButton.pressedColor = ourdarkblue;
		colorsPPButton.highlightedColor = ourlightblue;
		PPButton.colors = colorsPPButton;
		
		/*scene 3*/
		Scene3.transform.FindChild("Image_party").GetComponent<Image>().sprite = icons[0];
		Scene3.transform.FindChild("Topbar_left").GetComponent<Image>().color = ourlightblue;
		Scene3.transform.FindChild("Topbar_right").GetComponent<Image>().color = ourlightblue;
		// Scene3 and Scene4 each have an "Ok" button with the same pattern: light blue at rest and
		// when highlighted, dark blue when pressed, gray when disabled.
		Button Scene3Button = Scene3.transform.FindChild("Ok").GetComponent<Button>();
		ColorBlock colorsScene3 = Scene3Button.colors;
		colorsScene3.normalColor = ourlightblue;
		colorsScene3.pressedColor = ourdarkblue;
		colorsScene3.highlightedColor = ourlightblue;
		colorsScene3.disabledColor = ourgray;
		Scene3Button.colors = colorsScene3;
		
		/*scene4*/
		Scene4.transform.FindChild("Topbar_left").GetComponent<Image>().color = ourlightblue;
		Scene4.transform.FindChild("Topbar_right").GetComponent<Image>().color = ourlightblue;
		Button Scene4Button = Scene4.transform.FindChild("Ok").GetComponent<Button>();
		ColorBlock colorsScene4 = Scene4Button.colors;
		colorsScene4.normalColor = ourlightblue;
		colorsScene4.pressedColor = ourdarkblue;
		colorsScene4.highlightedColor = ourlightblue;
		colorsScene4.disabledColor = ourgray;
		Scene4Button.colors = colorsScene4;

		/*Debate 1*/
		Debate1.transform.FindChild("Topbar_left").GetComponent<Image>().color = ourlightblue;
		Debate1.transform.FindChild("Topbar_right").GetComponent<Image>().color = ourlightblue;
		Button DebButton = Debate1.transform.FindChild("Debate1Button").GetComponent<Button>();
		ColorBlock colorsDebButton = DebButton.colors;
		colorsDebButton.normalColor = ourlightblue;
		colorsDebButton.pressedColor = ourdarkblue;
		colorsDebButton.highlightedColor = ourlightblue;
		// The debate and popup buttons use ourlightgray when disabled, while the scene buttons
		// above use ourgray.
		colorsDebButton.disabledColor = ourlightgray;
		DebButton.colors = colorsDebButton;

		/*Faction*/
		Debate1.transform.FindChild("FactionText").FindChild("FactionSlider").FindChild("Fill Area").FindChild("Fill").GetComponent<Image>().color = ourlightblue;
		Debate1.transform.FindChild("FactionText").FindChild("FactionSlider").FindChild("Handle Slide Area").FindChild("Handle").GetComponent<Image>().color = ourdarkblue;

		/*Opp*/
		Debate1.transform.FindChild("OppText").FindChild("OppSlider").FindChild("Fill Area").FindChild("Fill").GetComponent<Image>().color = ourlightblue;
		Debate1.transform.FindChild("OppText").FindChild("OppSlider").FindChild("Handle Slide Area").FindChild("Handle").GetComponent<Image>().color = ourdarkblue;

		/*Time Text*/
		Debate1.transform.FindChild("TimeText").GetComponent<Text>().color = ourlightblue;
		Debate1.transform.FindChild("TimeText").FindChild("Time").GetComponent<Text>().color = ourlightblue;

		/*Debate 2*/
		Debate2.transform.FindChild("Topbar_left").GetComponent<Image>().color = ourlightblue;
		Debate2.transform.FindChild("Topbar_right").GetComponent<Image>().color = ourlightblue;
		Button DebButton2 = Debate2.transform.FindChild("Debate2Button").GetComponent<Button>();
		ColorBlock colorsDebButton2 = DebButton2.colors;
		colorsDebButton2.normalColor = ourlightblue;
		colorsDebButton2.pressedColor = ourdarkblue;
		colorsDebButton2.highlightedColor = ourlightblue;
		colorsDebButton2.disabledColor = ourlightgray;
		DebButton2.colors = colorsDebButton2;

		// Each of the six sliders sits at Panel/<Name>Text/Slider_<Name>. Adding a slider means
		// repeating this pair of lines with the matching names.
		Debate2.transform.FindChild("Panel").FindChild("PartyText").FindChild("Slider_Party").FindChild("Fill Area").FindChild("Fill").GetComponent<Image>().color = ourlightblue;
		Debate2.transform.FindChild("Panel").FindChild("PartyText").FindChild("Slider_Party").FindChild("Handle Slide Area").FindChild("Handle").GetComponent<Image>().color = ourdarkblue;
		
		Debate2.transform.FindChild("Panel").FindChild("PublicText").FindChild("Slider_Public").FindChild("Fill Area").FindChild("Fill").GetComponent<Image>().color = ourlightblue;
		Debate2.transform.FindChild("Panel").FindChild("PublicText").FindChild("Slider_Public").FindChild("Handle Slide Area").FindChild("Handle").GetComponent<Image>().color = ourdarkblue;
		
		Debate2.transform.FindChild("Panel").FindChild("MediaText").FindChild("Slider_Media").FindChild("Fill Area").FindChild("Fill").GetComponent<Image>().color = ourlightblue;
		Debate2.transform.FindChild("Panel").FindChild("MediaText").FindChild("Slider_Media").FindChild("Handle Slide Area").FindChild("Handle").GetComponent<Image>().color = ourdarkblue;
		
		Debate2.transform.FindChild("Panel").FindChild("ForeignText").FindChild("Slider_Foreign").FindChild("Fill Area").FindChild("Fill").GetComponent<Image>().color = ourlightblue;
		Debate2.transform.FindChild("Panel").FindChild("ForeignText").FindChild("Slider_Foreign").FindChild("Handle Slide Area").FindChild("Handle").GetComponent<Image>().color = ourdarkblue;
		
		Debate2.transform.FindChild("Panel").FindChild("BusinessText").FindChild("Slider_Business").FindChild("Fill Area").FindChild("Fill").GetComponent<Image>().color = ourlightblue;
		Debate2.transform.FindChild("Panel").FindChild("BusinessText").FindChild("Slider_Business").FindChild("Handle Slide Area").FindChild("Handle").GetComponent<Image>().color = ourdarkblue;
		
		Debate2.transform.FindChild("Panel").FindChild("StaffText").FindChild("Slider_Staff").FindChild("Fill Area").FindChild("Fill").GetComponent<Image>().color = ourlightblue;
		Debate2.transform.FindChild("Panel").FindChild("StaffText").FindChild("Slider_Staff").FindChild("Handle Slide Area").FindChild("Handle").GetComponent<Image>().color = ourdarkblue;

		// Same two-part time label as in Debate1.
		Debate2.transform.FindChild("TimeText").GetComponent<Text>().color = ourlightblue;
		Debate2.transform.FindChild("TimeText").FindChild("Time").GetComponent<Text>().color = ourlightblue;

		/*Debate 3*/
		Debate3.transform.FindChild("Topbar_left").GetComponent<Image>().color = ourlightblue;
		Debate3.transform.FindChild("Topbar_right").GetComponent<Image>().color = ourlightblue;
		Button DebButton3 = Debate3.transform.FindChild("Debate3Button").GetComponent<Button>();
		ColorBlock colorsDebButton3 = DebButton3.colors;
		colorsDebButton3.normalColor = ourlightblue;
		colorsDebButton3.pressedColor = ourdarkblue;
		colorsDebButton3.highlightedColor = ourlightblue;
		colorsDebButton3.disabledColor = ourlightgray;
		DebButton3.colors = colorsDebButton3;
		
		// The opponent sliders Opp1 to Opp5 follow the path Opp<n>/Slider_Opp<n> directly under
		// Debate3, with no Panel level in between.
		Debate3.transform.FindChild("Opp1").FindChild("Slider_Opp1").FindChild("Fill Area").FindChild("Fill").GetComponent<Image>().color = ourlightblue;
		Debate3.transform.FindChild("Opp1").FindChild("Slider_Opp1").FindChild("Handle Slide Area").FindChild("Handle").GetComponent<Image>().color = ourdarkblue;
		
		Debate3.transform.FindChild("Opp2").FindChild("Slider_Opp2").FindChild("Fill Area").FindChild("Fill").GetComponent<Image>().color = ourlightblue;
		Debate3.transform.FindChild("Opp2").FindChild("Slider_Opp2").FindChild("Handle Slide Area").FindChild("Handle").GetComponent<Image>().color = ourdarkblue;
		
		Debate3.transform.FindChild("Opp3").FindChild("Slider_Opp3").FindChild("Fill Area").FindChild("Fill").GetComponent<Image>().color = ourlightblue;
		Debate3.transform.FindChild("Opp3").FindChild("Slider_Opp3").FindChild("Handle Slide Area").FindChild("Handle").GetComponent<Image>().color = ourdarkblue;
		
		Debate3.transform.FindChild("Opp4").FindChild("Slider_Opp4").FindChild("Fill Area").FindChild("Fill").GetComponent<Image>().color = ourlightblue;
		Debate3.transform.FindChild("Opp4").FindChild("Slider_Opp4").FindChild("Handle Slide Area").FindChild("Handle").GetComponent<Image>().color = ourdarkblue;
		
		Debate3.transform.FindChild("Opp5").FindChild("Slider_Opp5").FindChild("Fill Area").FindChild("Fill").GetComponent<Image>().color = ourlightblue;
		Debate3.transform.FindChild("Opp5").FindChild("Slider_Opp5").FindChild("Handle Slide Area").FindChild("Handle").GetComponent<Image>().color = ourdarkblue;
		
		// Debate3's time label gets the same two-part recolouring.
		Debate3.transform.FindChild("TimeText").GetComponent<Text>().color = ourlightblue;
		Debate3.transform.FindChild("TimeText").FindChild("Time").GetComponent<Text>().color = ourlightblue;


		/*DebateAfterPopup*/
		Button DapButton = DebateAfterPopup.transform.FindChild("DebateAfterPopButton").GetComponent<Button>();
		ColorBlock colorsDapButton= DapButton.colors;
		colorsDapButton.normalColor = ourlightblue;
		colorsDapButton.pressedColor = ourdarkblue;
		colorsDapButton.highlightedColor = ourlightblue;
		colorsDapButton.disabledColor = ourlightgray;
		DapButton.colors = colorsDapButton;

		/*DebateBeforePopup*/
		Button DbpButton = DebateBeforePopup.transform.FindChild("DebateBeforePopButton").GetComponent<Button>();
		ColorBlock colorsDbpButton= DbpButton.colors;
		colorsDbpButton.normalColor = ourlightblue;
		colorsDbpButton.pressedColor = ourdarkblue;
		colorsDbpButton.highlightedColor = ourlightblue;
		colorsDbpButton.disabledColor = ourlightgray;
		DbpButton.colors = colorsDbpButton;


		/*Game Over Scene*/
		Button GameOverButton = GameOverScene.transform.FindChild("GameOverMenuButton").GetComponent<Button>();
		ColorBlock colorsGOButton= GameOverButton.colors;
		colorsGOButton.normalColor = ourlightblue;
		colorsGOButton.pressedColor = ourdarkblue;
		colorsGOButton.highlightedColor = ourlightblue;
		colorsGOButton.disabledColor = ourlightgray;
		GameOverButton.colors = colorsGOButton;

		// Each icon has its sprite swapped and is then tinted light blue. Image colour multiplies
		// the sprite's pixels, so the tint applies to icons[0] as drawn. The left and right icons
		// are set the same way.
		GameOverScene.transform.FindChild("iconleft").GetComponent<Image>().sprite = icons[0];
		GameOverScene.transform.FindChild("iconleft").GetComponent<Image>().color = ourlightblue;
		GameOverScene.transform.FindChild("iconright").GetComponent<Image>().sprite = icons[0];
		GameOverScene.transform.FindChild("iconright").GetComponent<Image>().color = ourlightblue;

	}
	
	/// <summary>
	/// Recolours one Scene1 panel, where parent is the name of a direct child of Scene1. That child
	/// must have a Button, a "Number" Image, and an "Iconpanel" Image that holds an "Image" child.
	/// </summary>
	private void DoBlueScene1Panel(string parent){
		Scene1.transform.FindChild(parent).FindChild("Number").GetComponent<Image>().color = ourdarkblue;
		Scene1.transform.FindChild (parent).FindChild ("Iconpanel").GetComponent<Image>().color = ourlightblue;
		// The icon is set to white. Because Image colour multiplies the sprite, white shows the
		// sprite's own colours on top of the light blue panel.
		Scene1.transform.FindChild (parent).FindChild ("Iconpanel").FindChild ("Image").GetComponent<Image>().color = Color.white;
		Button ButtonScene1 = Scene1.transform.FindChild(parent).GetComponent<Button>();		
		ColorBlock colorsScene1 = ButtonScene1.colors;
		// The panel button is dark blue in every interactive state, so pressing or hovering it
		// shows no colour change. It turns gray only when disabled.
		colorsScene1.normalColor = ourdarkblue;
		colorsScene1.pressedColor = ourdarkblue;
		colorsScene1.highlightedColor = ourdarkblue;
		colorsScene1.disabledColor = ourgray;
		ButtonScene1.colors = colorsScene1;
	}

}
