/*
 * Runs the campaign from the choice of candidate to each week's result. SelectParty and
 * SelectCandidate store the player's choice in svd and pick the five rival names, and 6 seconds
 * later SelectCandidateInvoker starts the run on Scene1. Each week an area button calls GetCat,
 * which loads the party's events into svd. Three seconds later CatInvoker shows a random event
 * left in that area on Scene2. GetAnswer adds that event's yes or no values to the six faction
 * scores, recomputes the poll, extends the chart and opens Scene3, whose Ok button saves and leads
 * to a debate or the next week. The steps pass their state through svd and through selected_cat,
 * selected_cat_id, select_id_final and OldPollScore, so they must run in this order.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using UnityEngine.UI;

public partial class XmlRead : MonoBehaviour
{
    /// <summary>
    /// SelScene's party buttons: 1 is the blue party, whose candidates the code calls "Dem", and 2
    /// the red one, "Rep". The screens take the party's colours before its candidates are shown.
    /// </summary>
    public void SelectParty(int party)
    {
        // selected_party is what SelectCandidate and CatInvoker later branch on, and GetCat passes
        // it to GetEventXML. A value other than 1 or 2 still hides SelScene but opens neither
        // candidate screen.
        svd.selected_party = party;
        if (party == 1)
        {
            DoBlue();
            SelCanSceneDem.SetActive(true);
        }
        if (party == 2)
        {
            DoRed();
            SelCanSceneRep.SetActive(true);
        }
        SelScene.SetActive(false);
    }

    /// <summary>
    /// Records the pick and builds the rival list. Each party's six names keep a fixed order, and
    /// pick k drops the k-th, so oppslots holds the other five. Going by the names, party 2's pick
    /// k is setPresidentImage's k and party 1's pick k is its k + 6. Every matched branch also
    /// makes the same two achievement calls. A value outside 1 to 6, or a party other than 1 or 2,
    /// leaves the rival lists untouched, but the delayed start at the end is still scheduled.
    /// </summary>
    public void SelectCandidate(int select)
    {
        svd.selected_candidate = select;


        if (svd.selected_party == 1)
        {

            if (select == 1)
            {
                // Both lists are cleared first because every pick appends to them. Without this, a
                // second pick would leave the old entries at indices 0 to 4, and those are the
                // only ones the loop below reads.
                opponentslots.Clear();
                svd.opponentnames.Clear();
                // The loop below uses opponentslots[0] to [4] as indices into the five-name array.
                // So range must be at least 5 and each value GetNonRepeatRandom gives must lie in
                // 0 to 4, or the list or array index throws.
                for (int i = 0; i < range; i++)
                {
                    opponentslots.Add(GetNonRepeatRandom());
                }
                // The first of party 1's six names is dropped for pick 1. Each later branch drops
                // the name at its own position in the same order.
                string[] oppslots = { "Barnie Sandors", "Marty O'Mell", "Joey Biddin", "Lincon Chef", "Jimmy Web" };

                for (int i = 0; i < 5; i++)
                {
                    // Example: if opponentslots begins 3, 0, the first rival is oppslots[3] and
                    // the second is oppslots[0]. Each is written to svd.opponentnames and to the
                    // opp_name label at the same slot, so the saved names and the labels share one
                    // order.
                    svd.opponentnames.Add(oppslots[opponentslots[i]]);
                    opp_name[i].text = svd.opponentnames[i];
                }

                // The first achievement gains one step for each candidate picked, and the second
                // is unlocked on every pick, not only the first.
                GooglePlayManager.Instance.IncrementAchievementById("ACHIEVEMENT_ID_1", 1);
                GooglePlayManager.Instance.UnlockAchievementById("ACHIEVEMENT_ID_2");
            }
            if (select == 2)
            {
                opponentslots.Clear();
                svd.opponentnames.Clear();
                for (int i = 0; i < range; i++)
                {
                    opponentslots.Add(GetNonRepeatRandom());
                }
                string[] oppslots = { "Hilarie Clindon", "Marty O'Mell", "Joey Biddin", "Lincon Chef", "Jimmy Web" };

                for (int i = 0; i < 5; i++)
                {
                    svd.opponentnames.Add(oppslots[opponentslots[i]]);
                    opp_name[i].text = svd.opponentnames[i];
                }
                GooglePlayManager.Instance.IncrementAchievementById("ACHIEVEMENT_ID_1", 1);
                GooglePlayManager.Instance.UnlockAchievementById("ACHIEVEMENT_ID_2");
            }


            if (select == 3)
            {
                opponentslots.Clear();
                svd.opponentnames.Clear();
                for (int i = 0; i < range; i++)
                {
                    opponentslots.Add(GetNonRepeatRandom());
                }
                string[] oppslots = { "Hilarie Clindon", "Barnie Sandors", "Joey Biddin", "Lincon Chef", "Jimmy Web" };

                for (int i = 0; i < 5; i++)
                {
                    svd.opponentnames.Add(oppslots[opponentslots[i]]);
                    opp_name[i].text = svd.opponentnames[i];
                }
                GooglePlayManager.Instance.IncrementAchievementById("ACHIEVEMENT_ID_1", 1);
                GooglePlayManager.Instance.UnlockAchievementById("ACHIEVEMENT_ID_2");
            }
            if (select == 4)
            {
                opponentslots.Clear();
                svd.opponentnames.Clear();
                for (int i = 0; i < range; i++)
                {
                    opponentslots.Add(GetNonRepeatRandom());
                }
                string[] oppslots = { "Hilarie Clindon", "Barnie Sandors", "Marty O'Mell", "Lincon Chef", "Jimmy Web" };

                for (int i = 0; i < 5; i++)
                {
                    svd.opponentnames.Add(oppslots[opponentslots[i]]);
                    opp_name[i].text = svd.opponentnames[i];
                }

                GooglePlayManager.Instance.IncrementAchievementById("ACHIEVEMENT_ID_1", 1);
                GooglePlayManager.Instance.UnlockAchievementById("ACHIEVEMENT_ID_2");
            }
            if (select == 5)
            {
                opponentslots.Clear();
                svd.opponentnames.Clear();
                for (int i = 0; i < range; i++)
                {
                    opponentslots.Add(GetNonRepeatRandom());
                }
                string[] oppslots = { "Hilarie Clindon", "Barnie Sandors", "Marty O'Mell", "Joey Biddin", "Jimmy Web" };

                for (int i = 0; i < 5; i++)
                {
                    svd.opponentnames.Add(oppslots[opponentslots[i]]);
                    opp_name[i].text = svd.opponentnames[i];
                }

                GooglePlayManager.Instance.IncrementAchievementById("ACHIEVEMENT_ID_1", 1);
                GooglePlayManager.Instance.UnlockAchievementById("ACHIEVEMENT_ID_2");
            }
            if (select == 6)
            {
                opponentslots.Clear();
                svd.opponentnames.Clear();
                for (int i = 0; i < range; i++)
                {
                    opponentslots.Add(GetNonRepeatRandom());
                }
                string[] oppslots = { "Hilarie Clindon", "Barnie Sandors", "Marty O'Mell", "Joey Biddin", "Lincon Chef" };

                for (int i = 0; i < 5; i++)
                {
                    svd.opponentnames.Add(oppslots[opponentslots[i]]);
                    opp_name[i].text = svd.opponentnames[i];
                }

                GooglePlayManager.Instance.IncrementAchievementById("ACHIEVEMENT_ID_1", 1);
                GooglePlayManager.Instance.UnlockAchievementById("ACHIEVEMENT_ID_2");
            }
        }

        // Party 2 repeats the same steps with its own six names. Only its picks 1 and 2 also set
        // presidentCircles2, to presidentCircles[0] and [1], the same sprites setPresidentImage
        // gives its candidates 1 and 2.
        if (svd.selected_party == 2)
        {

            if (select == 1)
            {
                opponentslots.Clear();
                svd.opponentnames.Clear();
                for (int i = 0; i < range; i++)
                {
                    opponentslots.Add(GetNonRepeatRandom());
                }
                // The first of party 2's six names is dropped for pick 1, so the array starts with
                // the second.
                string[] oppslots = {"Teddy Cruise", "Mike Rube", "Benn Kerson", "Jebb Busch", "Cerlie Florena" };

                for (int i = 0; i < 5; i++)
                {
                    svd.opponentnames.Add(oppslots[opponentslots[i]]);
                    opp_name[i].text = svd.opponentnames[i];
                }
                presidentCircles2.sprite = presidentCircles[0];
                GooglePlayManager.Instance.IncrementAchievementById("ACHIEVEMENT_ID_1", 1);
                GooglePlayManager.Instance.UnlockAchievementById("ACHIEVEMENT_ID_2");
            }
            if (select == 2)
            {
                opponentslots.Clear();
                svd.opponentnames.Clear();
                Debug.Log("Ted");
                presidentCircles2.sprite = presidentCircles[1];
                for (int i = 0; i < range; i++)
                {
                    opponentslots.Add(GetNonRepeatRandom());
                }
                string[] oppslots = { "Don Tromp", "Mike Rube", "Benn Kerson", "Jebb Busch", "Cerlie Florena" };

                for (int i = 0; i < 5; i++)
                {
                    svd.opponentnames.Add(oppslots[opponentslots[i]]);
                    opp_name[i].text = svd.opponentnames[i];
                }
                GooglePlayManager.Instance.IncrementAchievementById("ACHIEVEMENT_ID_1", 1);
                GooglePlayManager.Instance.UnlockAchievementById("ACHIEVEMENT_ID_2");
            }


            if (select == 3)
            {
                opponentslots.Clear();
                svd.opponentnames.Clear();
                for (int i = 0; i < range; i++)
                {
                    opponentslots.Add(GetNonRepeatRandom());
                }
                string[] oppslots = { "Don Tromp", "Teddy Cruise", "Benn Kerson", "Jebb Busch", "Cerlie Florena" };

                for (int i = 0; i < 5; i++)
                {
                    svd.opponentnames.Add(oppslots[opponentslots[i]]);
                    opp_name[i].text = svd.opponentnames[i];
                }
                GooglePlayManager.Instance.IncrementAchievementById("ACHIEVEMENT_ID_1", 1);
                GooglePlayManager.Instance.UnlockAchievementById("ACHIEVEMENT_ID_2");
            }
            if (select == 4)
            {
                opponentslots.Clear();
                svd.opponentnames.Clear();
                for (int i = 0; i < range; i++)
                {
                    opponentslots.Add(GetNonRepeatRandom());
                }
                string[] oppslots = { "Don Tromp", "Teddy Cruise", "Mike Rube", "Jebb Busch", "Cerlie Florena" };

                for (int i = 0; i < 5; i++)
                {
                    svd.opponentnames.Add(oppslots[opponentslots[i]]);
                    opp_name[i].text = svd.opponentnames[i];
                }

                GooglePlayManager.Instance.IncrementAchievementById("ACHIEVEMENT_ID_1", 1);
                GooglePlayManager.Instance.UnlockAchievementById("ACHIEVEMENT_ID_2");
            }
            if (select == 5)
            {
                opponentslots.Clear();
                svd.opponentnames.Clear();
                for (int i = 0; i < range; i++)
                {
                    opponentslots.Add(GetNonRepeatRandom());
                }
                string[] oppslots = { "Don Tromp", "Teddy Cruise", "Mike Rube", "Benn Kerson", "Cerlie Florena" };

                for (int i = 0; i < 5; i++)
                {
                    svd.opponentnames.Add(oppslots[opponentslots[i]]);
                    opp_name[i].text = svd.opponentnames[i];
                }

                GooglePlayManager.Instance.IncrementAchievementById("ACHIEVEMENT_ID_1", 1);
                GooglePlayManager.Instance.UnlockAchievementById("ACHIEVEMENT_ID_2");
            }
            if (select == 6)
            {
                opponentslots.Clear();
                svd.opponentnames.Clear();
                for (int i = 0; i < range; i++)
                {
                    opponentslots.Add(GetNonRepeatRandom());
                }
                // The last pick drops the sixth name, so the first five stay in their order.
                string[] oppslots = { "Don Tromp", "Teddy Cruise", "Mike Rube", "Benn Kerson", "Jebb Busch" };

                for (int i = 0; i < 5; i++)
                {
                    svd.opponentnames.Add(oppslots[opponentslots[i]]);
                    opp_name[i].text = svd.opponentnames[i];
                }

                GooglePlayManager.Instance.IncrementAchievementById("ACHIEVEMENT_ID_1", 1);
                GooglePlayManager.Instance.UnlockAchievementById("ACHIEVEMENT_ID_2");
            }
        }
        // SelectCandidateInvoker runs 6 seconds later whether or not a branch above matched.
        // Unity's Invoke does not cancel an earlier call, so a second pick within those 6 seconds
        // schedules a second start.
        Invoke("SelectCandidateInvoker", 6.0f);
    }

    /// <summary>
    /// Puts the chosen candidate's pictures, name and three points on every screen that shows the
    /// player. Numbers 1 to 6 write the party-2 circle, name and point widgets, with
    /// presidentCircles[k - 1]. Numbers 7 to 12 write the Dem widgets, with presidentCirclesDem[k -
    /// 7]. The shared debate, win, candidate, menu, buy and selection images take index k - 1 for
    /// all twelve, so both debate image arrays need 12 entries and each circle array needs 6. Any
    /// other number changes nothing.
    /// </summary>
    public void setPresidentImage(int selectedCand)
    {
        if (selectedCand == 1)
        {
            Debug.Log("Trump");
            presidentCircles2.sprite = presidentCircles[0];
            presidentDebate.sprite = presidentDebateImages[0];
            presidentDebateBig.sprite = presidentDebateBigImages[0];
            presidentCandImage.sprite = presidentDebateBigImages[0];
            presidentWinImage.sprite = presidentDebateBigImages[0];
            // presidentEndImage takes the small circle sprite, while the menu, buy, win, candidate
            // and selection images take the large debate picture.
            presidentEndImage.sprite = presidentCircles[0];
            presidentMenuImage.sprite = presidentDebateBigImages[0];
            presidentBuyImage.sprite = presidentDebateBigImages[0];
            selectionImage.sprite = presidentDebateBigImages[0];
            presidentName.text = "Don Tromp";
            point1.text = "Curb illegal Immigration";
            point2.text = "Rebuild Veterans Administration";
            point3.text = "Stop outsourcing";
        }
        if (selectedCand == 2)
        {
            Debug.Log("Ted");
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
        if (selectedCand == 3)
        {
            Debug.Log("Marco");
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
        if (selectedCand == 4)
        {
            Debug.Log("Ben");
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
        if (selectedCand == 5)
        {
            Debug.Log("Jeb");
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
        if (selectedCand == 6)
        {
            Debug.Log("Carly");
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
        // From here the shared arrays keep counting at k - 1 while the circle index restarts.
        // Example: 7 uses presidentDebateImages[6] and presidentCirclesDem[0], and 12 uses [11]
        // and [5].
        if (selectedCand == 7)
        {
            Debug.Log("Hilary");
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
        if (selectedCand == 8)
        {
            Debug.Log("Bernie");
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
        if (selectedCand == 9)
        {
            Debug.Log("Martin");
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
        if (selectedCand == 10)
        {
            Debug.Log("Joe");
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
        if (selectedCand == 11)
        {
            Debug.Log("Lincoln");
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
        if (selectedCand == 12)
        {
            Debug.Log("Jim");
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

    /// <summary>
    /// Runs from SelectCandidate's Invoke and starts the run. SaveAllData comes after SetVariables,
    /// so the save holds whatever SetVariables has set. PlayerPrefs then gets 1 under "inProg".
    /// Scene1Action comes last, so Scene1 is filled once those values are in place.
    /// </summary>
    public void SelectCandidateInvoker()
    {


        SelCanSceneDem.SetActive(false);
        SelCanSceneRep.SetActive(false);
        Scene1.SetActive(true);
        SetVariables();
        SaveAllData();
        inProg = 1;
        PlayerPrefs.SetInt("inProg", inProg);
        Scene1Action();
    }

    public void StarSound()
    {
    }


    public void PresidentialPopupClose()
    {
        PresidentialPopup.SetActive(false);

    }
    /// <summary>
    /// Refreshes Scene1 from svd for the week ahead. It shows the weeks left as 24 minus the weeks
    /// played, the bought-support count and the six faction scores, then calls Scene3IconColorBlank
    /// for each of the six panel names. Example: a levelNumber of 5 shows 19 in LevelText and
    /// "Weeks left for Party Convention: 19" in SideText.
    /// </summary>
    void Scene1Action()
    {
        LevelText.text = (24 - svd.levelNumber).ToString();
        SideText.text = "Weeks left for Party Convention: " + (24 - svd.levelNumber);
        buySupport.text = svd.buysupportnumber.ToString();
        // Each score label is found by the path area/Number/Text under Scene1. If a child is
        // renamed, FindChild returns null and the GetComponent call on it throws.
        Scene1.transform.FindChild("Party").FindChild("Number").FindChild("Text").GetComponent<Text>().text = svd.partyScore.ToString();
        Scene1.transform.FindChild("Public").FindChild("Number").FindChild("Text").GetComponent<Text>().text = svd.publicScore.ToString();
        Scene1.transform.FindChild("Media").FindChild("Number").FindChild("Text").GetComponent<Text>().text = svd.mediaScore.ToString();
        Scene1.transform.FindChild("Foreign").FindChild("Number").FindChild("Text").GetComponent<Text>().text = svd.foreignScore.ToString();
        Scene1.transform.FindChild("Business").FindChild("Number").FindChild("Text").GetComponent<Text>().text = svd.businessScore.ToString();
        Scene1.transform.FindChild("Staff").FindChild("Number").FindChild("Text").GetComponent<Text>().text = svd.staffScore.ToString();

        Scene3IconColorBlank("PartyPanel");
        Scene3IconColorBlank("PublicPanel");
        Scene3IconColorBlank("MediaPanel");
        Scene3IconColorBlank("BusinessPanel");
        Scene3IconColorBlank("ForeignPanel");
        Scene3IconColorBlank("StaffPanel");

    }

    public void GetCat(int select)
    {
        // A week already chosen in another area is still waiting for CatInvoker, so this press
        // is ignored rather than counting a second week.
        if (IsInvoking("CatInvoker"))
        {
            return;
        }
        // CatInvoker and GetAnswer read selected_cat when they run, which is why the guard above
        // matters. A second press before CatInvoker runs would otherwise switch the area out from
        // under the event that is waiting.
        selected_cat = select;
        svd.last_selected_cat = select;
        // Events are reloaded from eventQues on every press. This also refills any area list
        // GetAnswer has emptied before CatInvoker draws from it.
        GetEventXML(svd.selected_party);
        // The pressed button is disabled until CatInvoker turns it back on.
        if (select == 1)
        {
            // Area numbers map 1 to party, 2 to public, 3 to media, 4 to foreign, 5 to business
            // and 6 to staff. That is the same order as CatInvoker's headers and the yes and no
            // values GetAnswer applies.
            PartyButton.interactable = false;
        }
        if (select == 2)
        {
            PublicButton.interactable = false;
        }
        if (select == 3)
        {
            MediaButton.interactable = false;
        }
        if (select == 6)
        {
            StaffButton.interactable = false;
        }
        if (select == 5)
        {
            BusinessButton.interactable = false;
        }
        if (select == 4)
        {
            ForeignButton.interactable = false;
        }
        // CatInvoker runs 3 seconds later, and the IsInvoking check at the top holds for that
        // whole span.
        Invoke("CatInvoker", 3.00f);
    }

    /// <summary>
    /// Reads the party's events from eventQues into svd.elecQues in file order, so an event's
    /// 1-based id is its place there. Each area list that is empty is refilled with the ids of the
    /// party's events in that area; the others keep what GetAnswer left in them. A party with no
    /// events in the file (outside 1 and 2) loads nothing.
    /// </summary>
    void GetEventXML(int party)
    {
        // The array holds references to the six svd lists, not copies, so adding to cats[n] fills
        // svd.cat1 to svd.cat6 directly.
        List<int>[] cats = { svd.cat1, svd.cat2, svd.cat3, svd.cat4, svd.cat5, svd.cat6 };
        // Which lists to refill is decided once, before any event is added. Otherwise the first id
        // added to an empty list would make it non-empty and stop the rest of that area's ids from
        // being added.
        bool[] refill = cats.Select(cat => cat.Count == 0).ToArray();
        XmlDocument events = new XmlDocument();
        events.LoadXml(eventQues.text);
        // elecQues is rebuilt on every call in the same file order. So ids still held in the area
        // lists keep pointing at the same events, as long as eventQues does not change.
        svd.elecQues.Clear();
        // The party number is put into the XPath filter as its decimal text, so only event
        // elements whose party attribute equals that text match.
        foreach (XmlElement node in events.SelectNodes("/events/event[@party='" + party + "']"))
        {
            EventInfo info = new EventInfo();
            // area must be 1 to 6, because it indexes refill and cats below: 0 or 7 throws
            // IndexOutOfRangeException. A missing attribute gives an empty string, which int.Parse
            // rejects.
            info.area = int.Parse(node.GetAttribute("area"));
            info.text = node["text"].InnerText;
            // The yes and no texts are numbers split on single spaces: "2 -1 0 3 0 1" gives {2,
            // -1, 0, 3, 0, 1}. GetAnswer reads entries 0 to 5, so each needs six numbers, and two
            // spaces in a row leave an empty piece that int.Parse rejects.
            info.yes = node["yes"].InnerText.Split(' ').Select(int.Parse).ToArray();
            info.no = node["no"].InnerText.Split(' ').Select(int.Parse).ToArray();
            svd.elecQues.Add(info);
            if (refill[info.area - 1])
            {
                // Count right after Add is the event's 1-based id. Example: if the party's third
                // event is in area 2, cat2 gets 3, and CatInvoker later subtracts 1 to reach
                // elecQues[2].
                cats[info.area - 1].Add(svd.elecQues.Count);
            }
        }
    }

    /// <summary>
    /// Runs 3 seconds after GetCat. It counts the week, draws a random event still left in the
    /// chosen area, shows its text with a question mark on Scene2 under the area's header and icon,
    /// then turns that area's button back on. It stores selected_cat_id, the drawn list index, and
    /// select_id_final, the elecQues index. GetAnswer then uses them to apply the event and remove
    /// it.
    /// </summary>
    public void CatInvoker()
    {
        // levelNumber counts weeks played. It rises here, before the answer, so Scene3Ok's debate
        // check already sees the week just played.
        svd.levelNumber += 1;
        pollDebate = 0;
        if (selected_cat == 1)
        {
            // Random.Range with int bounds excludes the maximum, so the index runs from 0 to Count
            // - 1. On an empty list it returns 0 and cat1[0] throws. Because GetEventXML has just
            // refilled empty lists, that happens only when the party has no events in this area.
            selected_cat_id = Random.Range(0, svd.cat1.Count);
            // Stored ids are 1-based, so 1 is subtracted to index elecQues.
            select_id_final = svd.cat1[selected_cat_id] - 1;
            eventText.text = svd.elecQues[select_id_final].text + "?";
            ButtonSwitch(1);
            Scene2.transform.FindChild("HeaderText").GetComponent<Text>().text = "PARTY";
            // Only the party area's icon depends on the player's party: icons[0] for party 1 and
            // icons[1] for party 2. The other areas use icons[2] to icons[6], so icons needs seven
            // sprites.
            if (svd.selected_party == 2)
            {
                Scene2.transform.FindChild("Icon").GetComponent<Image>().sprite = icons[1];
            }
            if (svd.selected_party == 1)
            {
                Scene2.transform.FindChild("Icon").GetComponent<Image>().sprite = icons[0];
            }
        }
        if (selected_cat == 2)
        {
            selected_cat_id = Random.Range(0, svd.cat2.Count);
            select_id_final = svd.cat2[selected_cat_id] - 1;
            eventText.text = svd.elecQues[select_id_final].text + "?";
            ButtonSwitch(2);
            Scene2.transform.FindChild("HeaderText").GetComponent<Text>().text = "PUBLIC";
            Scene2.transform.FindChild("Icon").GetComponent<Image>().sprite = icons[2];
        }
        if (selected_cat == 3)
        {
            selected_cat_id = Random.Range(0, svd.cat3.Count);
            select_id_final = svd.cat3[selected_cat_id] - 1;
            eventText.text = svd.elecQues[select_id_final].text + "?";
            ButtonSwitch(3);
            Scene2.transform.FindChild("HeaderText").GetComponent<Text>().text = "MEDIA";
            Scene2.transform.FindChild("Icon").GetComponent<Image>().sprite = icons[3];
        }
        if (selected_cat == 4)
        {
            selected_cat_id = Random.Range(0, svd.cat4.Count);
            select_id_final = svd.cat4[selected_cat_id] - 1;
            eventText.text = svd.elecQues[select_id_final].text + "?";
            ButtonSwitch(4);
            Scene2.transform.FindChild("HeaderText").GetComponent<Text>().text = "FOREIGN";
            Scene2.transform.FindChild("Icon").GetComponent<Image>().sprite = icons[4];
        }
        if (selected_cat == 5)
        {
            selected_cat_id = Random.Range(0, svd.cat5.Count);
            select_id_final = svd.cat5[selected_cat_id] - 1;
            eventText.text = svd.elecQues[select_id_final].text + "?";
            ButtonSwitch(5);
            Scene2.transform.FindChild("HeaderText").GetComponent<Text>().text = "BUSINESS";
            Scene2.transform.FindChild("Icon").GetComponent<Image>().sprite = icons[5];
        }
        if (selected_cat == 6)
        {
            selected_cat_id = Random.Range(0, svd.cat6.Count);
            select_id_final = svd.cat6[selected_cat_id] - 1;
            eventText.text = svd.elecQues[select_id_final].text + "?";
            ButtonSwitch(6);
            Scene2.transform.FindChild("HeaderText").GetComponent<Text>().text = "STAFF";
            Scene2.transform.FindChild("Icon").GetComponent<Image>().sprite = icons[6];
        }

        // Only the button GetCat disabled is turned back on; the other five were never turned off.
        if (selected_cat == 1)
        {
            PartyButton.interactable = true;
        }
        if (selected_cat == 2)
        {
            PublicButton.interactable = true;
        }
        if (selected_cat == 3)
        {
            MediaButton.interactable = true;
        }
        if (selected_cat == 6)
        {
            StaffButton.interactable = true;
        }
        if (selected_cat == 5)
        {
            BusinessButton.interactable = true;
        }
        if (selected_cat == 4)
        {
            ForeignButton.interactable = true;
        }

        Scene1.SetActive(false);
        Scene2.SetActive(true);
    }

    /// <summary>
    /// Applies the player's answer to the event CatInvoker showed. An ans of 1 takes the event's
    /// yes values and 0 its no values; each is multiplied by svd.multi and added to the scores in
    /// the order party, public, media, foreign, business, staff. Example: yes {2, -1, 0, 3, 0, 1}
    /// with multi 2 adds 4 to party, takes 2 from public, and adds 6 to foreign and 2 to staff. Any
    /// other ans changes no score and leaves the change fields at last week's values, but still
    /// removes the event and opens Scene3.
    /// </summary>
    public void GetAnswer(int ans)
    {
        // This is taken before any score changes. So CalculatePoll's pollScoreChange and the
        // rivals' first chart point both measure from the poll as it stood before this answer.
        OldPollScore = svd.pollScore;

        if (ans == 1)
        {
            svd.partyScore = svd.partyScore + svd.elecQues[select_id_final].yes[0] * svd.multi;
            svd.publicScore = svd.publicScore + svd.elecQues[select_id_final].yes[1] * svd.multi;
            svd.mediaScore = svd.mediaScore + svd.elecQues[select_id_final].yes[2] * svd.multi;
            svd.foreignScore = svd.foreignScore + svd.elecQues[select_id_final].yes[3] * svd.multi;
            svd.businessScore = svd.businessScore + svd.elecQues[select_id_final].yes[4] * svd.multi;
            svd.staffScore = svd.staffScore + svd.elecQues[select_id_final].yes[5] * svd.multi;
            // The change fields hold only this answer's deltas, which SetScoreText shows next to
            // the new totals.
            partyScoreChange = svd.elecQues[select_id_final].yes[0] * svd.multi;
            publicScoreChange = svd.elecQues[select_id_final].yes[1] * svd.multi;
            mediaScoreChange = svd.elecQues[select_id_final].yes[2] * svd.multi;
            foreignScoreChange = svd.elecQues[select_id_final].yes[3] * svd.multi;
            businessScoreChange = svd.elecQues[select_id_final].yes[4] * svd.multi;
            staffScoreChange = svd.elecQues[select_id_final].yes[5] * svd.multi;
        }
        if (ans == 0)
        {
            svd.partyScore = svd.partyScore + svd.elecQues[select_id_final].no[0] * svd.multi;
            svd.publicScore = svd.publicScore + svd.elecQues[select_id_final].no[1] * svd.multi;
            svd.mediaScore = svd.mediaScore + svd.elecQues[select_id_final].no[2] * svd.multi;
            svd.foreignScore = svd.foreignScore + svd.elecQues[select_id_final].no[3] * svd.multi;
            svd.businessScore = svd.businessScore + svd.elecQues[select_id_final].no[4] * svd.multi;
            svd.staffScore = svd.staffScore + svd.elecQues[select_id_final].no[5] * svd.multi;
            partyScoreChange = svd.elecQues[select_id_final].no[0] * svd.multi;
            publicScoreChange = svd.elecQues[select_id_final].no[1] * svd.multi;
            mediaScoreChange = svd.elecQues[select_id_final].no[2] * svd.multi;
            foreignScoreChange = svd.elecQues[select_id_final].no[3] * svd.multi;
            businessScoreChange = svd.elecQues[select_id_final].no[4] * svd.multi;
            staffScoreChange = svd.elecQues[select_id_final].no[5] * svd.multi;
        }

        // The event is removed from its area list at the index CatInvoker drew, so it is not
        // offered again until the list empties and GetEventXML refills it. Its 1-based id is added
        // to the matching rem list, such as cat1rem.
        if (selected_cat == 1)
        {
            svd.cat1.RemoveAt(selected_cat_id);
            cat1rem.Add(select_id_final + 1);
        }
        if (selected_cat == 6)
        {
            svd.cat6.RemoveAt(selected_cat_id);
            cat6rem.Add(select_id_final + 1);
        }
        if (selected_cat == 2)
        {
            svd.cat2.RemoveAt(selected_cat_id);
            cat2rem.Add(select_id_final + 1);
        }
        if (selected_cat == 3)
        {
            svd.cat3.RemoveAt(selected_cat_id);
            cat3rem.Add(select_id_final + 1);
        }
        if (selected_cat == 4)
        {
            svd.cat4.RemoveAt(selected_cat_id);
            cat4rem.Add(select_id_final + 1);
        }
        if (selected_cat == 5)
        {
            svd.cat5.RemoveAt(selected_cat_id);
            cat5rem.Add(select_id_final + 1);
        }

        // SetScoreText must run before DrawChart: it calls CalculatePoll, and DrawChart records
        // svd.pollScore as this week's point.
        SetScoreText();
        DrawChart();
        Scene3Icon();
        NewPollScore = svd.pollScore;
        Debug.Log("New Poll Score: " + NewPollScore);
        // A poll of 60 or more after any answer unlocks the third achievement, and the call is
        // repeated on every such answer.
        if (NewPollScore >= 60)
        {
            GooglePlayManager.Instance.UnlockAchievementById("ACHIEVEMENT_ID_3");
        }
        Scene1.SetActive(false);
        Scene2.SetActive(false);
        Scene3.SetActive(true);
    }


    /// <summary>
    /// Scene3's Ok button: saves the run, then opens the debate after weeks 3, 9, 15 and 21, the
    /// weeks DebateCall1 has a popup for, and otherwise goes on to the next week on Scene1.
    /// </summary>
    public void Scene3Ok()
    {
        // The save happens before the branch, so the debate and the next week both start from
        // saved data.
        Scene3.SetActive(false);
        SaveAllData();
        // levelNumber was raised in CatInvoker, so a value of 3 here means the third week has just
        // been answered.
        if (svd.levelNumber == 3 || svd.levelNumber == 9 || svd.levelNumber == 15 || svd.levelNumber == 21)
        {
            DebateCall1();
        }
        else
        {
            Scene1.SetActive(true);
            Scene1Action();
        }
    }

    /// <summary>
    /// Shows the week's result: the six scores, the changes GetAnswer made to them and the new
    /// poll.
    /// </summary>
    void SetScoreText()
    {
        // CalculatePoll runs first so that both poll labels show the poll after this answer, not
        // the one before it.
        CalculatePoll();
        partyScoreText.text = svd.partyScore.ToString();
        publicScoreText.text = svd.publicScore.ToString();
        mediaScoreText.text = svd.mediaScore.ToString();
        foreignScoreText.text = svd.foreignScore.ToString();
        businessScoreText.text = svd.businessScore.ToString();
        staffScoreText.text = svd.staffScore.ToString();
        pollScoreText.text = svd.pollScore.ToString();
        pollScoreFinalText.text = svd.pollScore.ToString();
        partyScoreTextChange.text = partyScoreChange.ToString();
        publicScoreTextChange.text = publicScoreChange.ToString();
        mediaScoreTextChange.text = mediaScoreChange.ToString();
        foreignScoreTextChange.text = foreignScoreChange.ToString();
        businessScoreTextChange.text = businessScoreChange.ToString();
        staffScoreTextChange.text = staffScoreChange.ToString();
    }

    /// <summary>
    /// Records the week's polls, the player's and each rival's, and hands the chart its data, a
    /// column a week: in dataSet row 0 the player and rows 1 to 5 the rivals in opponentnames
    /// order; from week 25 on dataSetPres, with only the player and opponentnames[0], as Update's
    /// tooltip reads it.
    /// </summary>
    void DrawChart()
    {
        // One entry is appended per answer, so the list length is the number of weeks answered,
        // and index n is week n's chart column.
        svd.pollScoreList.Add(svd.pollScore);
        List<int>[] rivals = { svd.Opp1pollScoreList, svd.Opp2pollScoreList, svd.Opp3pollScoreList, svd.Opp4pollScoreList, svd.Opp5pollScoreList };
        foreach (List<int> rival in rivals)
        {
            // A rival starts from the player's poll before the first answer and moves each week
            // by a random step scaled by pollChangeFactor.
            int previous = rival.Count > 0 ? rival[rival.Count - 1] : OldPollScore;
            // Random.Range(-1, 2) with ints yields -1, 0 or 1. Example: with OldPollScore 40 and
            // pollChangeFactor 3, a rival's first point is 37, 40 or 43, and each later week moves
            // it by 3 or leaves it.
            rival.Add(previous + Random.Range(-1, 2) * svd.pollChangeFactor);
        }

        // The whole history is copied again every week. This assumes all five rival lists are as
        // long as pollScoreList, which holds while the six lists grow together here. It also
        // assumes dataSet and dataSetPres have a column for every week; otherwise the array index
        // throws.
        for (int week = 0; week < svd.pollScoreList.Count; week++)
        {
            dataSet[0, week] = svd.pollScoreList[week];
            for (int i = 0; i < rivals.Length; i++)
            {
                dataSet[i + 1, week] = rivals[i][week];
            }
            dataSetPres[0, week] = svd.pollScoreList[week];
            dataSetPres[1, week] = svd.Opp1pollScoreList[week];
        }
        // The chart switches once levelNumber passes 24, the count Scene1Action subtracts from to
        // show weeks left before the convention.
        lineChart.chartData = svd.levelNumber > 24 ? dataSetPres : dataSet;
    }

    /// <summary>
    /// Recomputes svd.pollScore from the six faction scores by SetVariables' formula, and
    /// pollScoreChange as its move from OldPollScore.
    /// </summary>
    public void CalculatePoll()
    {
        // Party and staff count half. Because pollScore fits a List<int>, the scores are integers,
        // so the halving and the later division by 5 drop the remainder. Example: party 51, public
        // 40, media 30, foreign 20, business 10 and staff 60 give 25 + 40 + 30 + 20 + 10 + 30 =
        // 155, and 155 / 5 = 31.
        svd.pollScore = (svd.partyScore/2) + svd.publicScore + svd.mediaScore + svd.foreignScore + svd.businessScore + (svd.staffScore/2);
        svd.pollScore = svd.pollScore/5;
        // OldPollScore was set at the start of GetAnswer, so this is the move this answer caused.
        // Example: 31 after 28 gives 3.
        pollScoreChange = svd.pollScore - OldPollScore;
    }
}
