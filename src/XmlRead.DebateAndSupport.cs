/*
 * Runs the campaign's start-up, its three-stage debate and the bribe that buys support.
 * SetVariables gives the chosen candidate six starting faction scores and a poll score.
 * DebateCall1 turns that poll score into a time budget, and the Debate1Slider split becomes the
 * budgets for DebateCall2's faction sliders and DebateCall3's opponent sliders. DebateResult then
 * passes the final times to ScoreDebate, which changes the scores using RandomResult rolls that
 * index the 4 by 4 table randreturndata. Run state lives in svd, which StartGame replaces; slider
 * times and budgets are fields shared between the slider handlers and the debate steps, so the
 * stages must run in order.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class XmlRead : MonoBehaviour 
{
    /// <summary>
    /// Prepares a new run: it resets the bribe count to 1, fills the outcome table, loads the
    /// selected candidate's six starting faction scores and derives the starting poll score from
    /// them. A party other than 1 or 2, or a candidate outside 1 to 6, leaves the scores as they
    /// were.
    /// </summary>
    void SetVariables()
    {
        svd.multi = 5;
        svd.pollChangeFactor = 2;

        // Each run starts with one bribe. The popup label is refreshed here because otherwise only
        // BuySupportPopup and BuySupport write it.
        svd.buysupportnumber = 1;
        BuyPopup.transform.FindChild("Panel").FindChild("SupportLeftText").GetComponent<Text>().text = "SUPPORT LEFT: " + svd.buysupportnumber.ToString();

        // Each row of randreturndata is the sequence 2, 1, 0, -1 rotated one more step left, so
        // row r, column c holds the sequence's value at position (r + c) mod 4. RandomResult picks
        // the column and lands on column 0 60% of the time, so a roll averages +1.3 on row 0, +0.7
        // on row 1, +0.1 on row 2 and -0.1 on row 3.
        randreturndata[0,0] = 2;
        randreturndata[0,1] = 1;
        randreturndata[0,2] = 0;
        randreturndata[0,3] = -1;
        randreturndata[1,0] = 1;
        randreturndata[1,1] = 0;
        randreturndata[1,2] = -1;
        randreturndata[1,3] = 2;
        randreturndata[2,0] = 0;
        randreturndata[2,1] = -1;
        randreturndata[2,2] = 2;
        randreturndata[2,3] = 1;
        randreturndata[3,0] = -1;
        randreturndata[3,1] = 2;
        randreturndata[3,2] = 1;
        randreturndata[3,3] = 0;

        // Party 1's six candidates; each block sets all six faction scores.
        if(svd.selected_party == 1)
        {
            if(svd.selected_candidate == 1)
            {
                svd.partyScore = 15; 
                svd.publicScore = 10;
                svd.mediaScore = 10;
                svd.foreignScore = 20;
                svd.businessScore = 5;
                svd.staffScore = 5;
            }

            if(svd.selected_candidate == 2)
            {
                svd.partyScore = 10; 
                svd.publicScore = 20;
                svd.mediaScore = 15;
                svd.foreignScore = 5;
                svd.businessScore = 5;
                svd.staffScore = 30;
            }

            if(svd.selected_candidate == 3)
            {
                svd.partyScore = 10; 
                svd.publicScore = 5;
                svd.mediaScore = 5;
                svd.foreignScore = 5;
                svd.businessScore = 10;
                svd.staffScore = 0;
            }

            if(svd.selected_candidate == 4)
            {
                svd.partyScore = 10; 
                svd.publicScore = 5;
                svd.mediaScore = 0;
                svd.foreignScore = 10;
                svd.businessScore = 5;
                svd.staffScore = 10;
            }

            if(svd.selected_candidate == 5)
            {
                svd.partyScore = 5; 
                svd.publicScore = 10;
                svd.mediaScore = 0;
                svd.foreignScore = 5;
                svd.businessScore = 5;
                svd.staffScore = 5;
            }

            if(svd.selected_candidate == 6)
            {
                svd.partyScore = 0; 
                svd.publicScore = 5;
                svd.mediaScore = 0;
                svd.foreignScore = 5;
                svd.businessScore = 10;
                svd.staffScore = 10;
            } 

            // Called inside the party branch, so no event data is loaded when selected_party is
            // neither 1 nor 2.
            GetEventXML(svd.selected_party);
        }

        if(svd.selected_party == 2)
        {
            if(svd.selected_candidate == 1)
            {
                svd.partyScore = 0; 
                svd.publicScore = 10;
                svd.mediaScore = 25;
                svd.foreignScore = 5;
                svd.businessScore = 15;
                svd.staffScore = 5;
            }

            if(svd.selected_candidate == 2)
            {
                svd.partyScore = 10; 
                svd.publicScore = 5;
                svd.mediaScore = 0;
                svd.foreignScore = 5;
                svd.businessScore = 10;
                svd.staffScore = 30;
            }

            if(svd.selected_candidate == 3)
            {
                svd.partyScore = 20; 
                svd.publicScore = 15;
                svd.mediaScore = 10;
                svd.foreignScore = 5;
                svd.businessScore = 5;
                svd.staffScore = 10;
            }

            if(svd.selected_candidate == 4)
            {
                svd.partyScore = 5; 
                svd.publicScore = 10;
                svd.mediaScore = 10;
                svd.foreignScore = 0;
                svd.businessScore = 5;
                svd.staffScore = 10;
            }

            if(svd.selected_candidate == 5)
            {
                svd.partyScore = 15; 
                svd.publicScore = 0;
                svd.mediaScore = 5;
                svd.foreignScore = 5;
                svd.businessScore = 5;
                svd.staffScore = 10;
            }

            if(svd.selected_candidate == 6)
            {
                svd.partyScore = 0; 
                svd.publicScore = 10;
                svd.mediaScore = 5;
                svd.foreignScore = 0;
                svd.businessScore = 15;
                svd.staffScore = 5;
            } 

            GetEventXML(svd.selected_party);
        }

        // Party and staff count at half weight, and integer halving drops any remainder. Example
        // for party 1, candidate 1: 15/2 = 7, plus 10 + 10 + 20 + 5, plus 5/2 = 2, gives 54, which
        // the next line divides by 5. ScoreDebate's log uses the same weighting.
        svd.pollScore = (svd.partyScore/2) + svd.publicScore + svd.mediaScore + svd.foreignScore + svd.businessScore + (svd.staffScore/2);
        svd.pollScore = svd.pollScore/5;
    }

    /// <summary>
    /// PlayOneShot lets repeated clicks overlap instead of restarting the clip on audio1.
    /// </summary>
    public void PlayButtonSound()
    {
        audio1.PlayOneShot(buttonClick1);
    }

    /// <summary>
    /// Starts a fresh run with a new SaveData, so every value held in svd from an earlier run is
    /// replaced. The selection scene shows at once while the start screen stays up for two more
    /// seconds.
    /// </summary>
    public void StartGame()
    {
        svd = new SaveData();
        SelScene.SetActive(true);

        svd.levelNumber = 0;
        svd.last_selected_cat = 0;
        ButtonSwitch(svd.last_selected_cat);
        svd.pollScoreList.Clear();
        // Invoke finds the method by its name string, so renaming StartGameInvoker breaks the
        // delay without a compile error.
        Invoke("StartGameInvoker", 2);
    }

    public void StartGameInvoker()
    {
        StartGameScreen.SetActive(false);
    }

    /// <summary>
    /// Turns the time the player gave each faction and opponent into random score changes. It
    /// zeroes the six faction scores first, so afterwards they hold only this debate's changes, and
    /// it appends "for", "against" and attack-result labels to the result texts rather than
    /// replacing them.
    /// </summary>
    void ScoreDebate()
    {
        // Writes the same table values as SetVariables, so scoring does not depend on SetVariables
        // having run in this session.
        randreturndata[0,0] = 2; 
        randreturndata[0,1] = 1;
        randreturndata[0,2] = 0;
        randreturndata[0,3] = -1;
        randreturndata[1,0] = 1;
        randreturndata[1,1] = 0;
        randreturndata[1,2] = -1;
        randreturndata[1,3] = 2;
        randreturndata[2,0] = 0;
        randreturndata[2,1] = -1;
        randreturndata[2,2] = 2;
        randreturndata[2,3] = 1;
        randreturndata[3,0] = -1;
        randreturndata[3,1] = 2;
        randreturndata[3,2] = 1;
        randreturndata[3,3] = 0;

        // pollDebate sums the results of attacking opponents; here it decides the attack label and
        // feeds the log.
        pollDebate = 0;

        svd.partyScore = 0;
        svd.publicScore = 0;
        svd.mediaScore = 0;
        svd.foreignScore = 0;
        svd.businessScore = 0;
        svd.staffScore = 0;

        // Faction times fall into bands. Above 15 rolls both row 0 and row 1, above 8 rolls row 1,
        // above 0 and below 9 rolls row 2, and exactly 0 rolls row 3; each roll adds 5 times the
        // table value. Example: a time of 20 with both rolls on column 0 adds 5*2 + 5*1 = 15,
        // while a time of 0 with column 0 takes away 5.
        int largeCut = 15;
        int mediumCut = 8;
        int smallCut = 8;

        // Party section
        if (debate2partytime > largeCut)
        {
            // large section buffs
            svd.partyScore = svd.partyScore + 5 * randreturndata[0, RandomResult()];
        }
        // This is not an else-if, so a time above largeCut also passes here and large allocations
        // get two rolls.
        if (debate2partytime > mediumCut)
        {
            // medium section buffs
            svd.partyScore = svd.partyScore + 5 * randreturndata[1, RandomResult()];
        }
        // The bound is mediumCut + 1, so a time of 8 lands here, since the medium band needs more
        // than 8.
        if (debate2partytime > 0 && debate2partytime < mediumCut + 1)
        {
            // not talking about
            svd.partyScore = svd.partyScore + 5 * randreturndata[2, RandomResult()];
        }
        // Leaving a faction out entirely rolls row 3: column 0 gives -1 on 60% of rolls, though
        // 20% of rolls give +2.
        if (debate2partytime == 0)
        {   
            // none is talked about
            svd.partyScore = svd.partyScore + 5*randreturndata[3,RandomResult()];
        }

        // Public Section
        if (debate2publictime > largeCut)
        {
            // large section buffs
            svd.publicScore = svd.publicScore + 5 * randreturndata[0, RandomResult()];
        }
        // Public, media, foreign, business and staff use the same four bands and rolls as party,
        // each with its own time and score.
        if (debate2publictime > mediumCut)
        {
            // medium section buffs
            svd.publicScore = svd.publicScore + 5 * randreturndata[1, RandomResult()];

        }
        if (debate2publictime > 0 && debate2publictime < mediumCut + 1)
        {
            // not talking about
            svd.publicScore = svd.publicScore + 5 * randreturndata[2, RandomResult()];
        }
        if (debate2publictime == 0)
        {   
            // none is talked about
            svd.publicScore = svd.publicScore + 5*randreturndata[3,RandomResult()];
        }

        // Media section
        if (debate2mediatime > largeCut)
        {
            // large section buffs
            svd.mediaScore = svd.mediaScore + 5 * randreturndata[0, RandomResult()];
        }
        if (debate2mediatime > mediumCut)
        {
            // medium section buffs
            svd.mediaScore = svd.mediaScore + 5 * randreturndata[1, RandomResult()];

        }
        if (debate2mediatime > 0 && debate2mediatime < mediumCut + 1)
        {
            // not talking about
            svd.mediaScore = svd.mediaScore + 5 * randreturndata[2, RandomResult()];
        }
        if (debate2mediatime == 0)
        {   
            // none is talked about
            svd.mediaScore = svd.mediaScore + 5*randreturndata[3,RandomResult()];
        }

        // Foreign section
        if (debate2foreigntime > largeCut)
        {
            // large section buffs
            svd.foreignScore = svd.foreignScore + 5 * randreturndata[0, RandomResult()];
        }
        if (debate2foreigntime > mediumCut)
        {
            // medium section buffs
            svd.foreignScore = svd.foreignScore + 5 * randreturndata[1, RandomResult()];
        }
        if (debate2foreigntime > 0 && debate2foreigntime < mediumCut + 1)
        {
            // not talking about
            svd.foreignScore = svd.foreignScore + 5 * randreturndata[2, RandomResult()];
        }
        if (debate2foreigntime == 0)
        {   
            // none is talked about
            svd.foreignScore = svd.foreignScore + 5*randreturndata[3,RandomResult()];
        }

        // Business section
        if (debate2businesstime > largeCut)
        {
            // large section buffs
            svd.businessScore = svd.businessScore + 5 * randreturndata[0, RandomResult()];
        }
        if (debate2businesstime > mediumCut)
        {
            // medium section buffs
            svd.businessScore = svd.businessScore + 5 * randreturndata[1, RandomResult()];
        }
        if (debate2businesstime > 0 && debate2businesstime < mediumCut + 1)
        {
            // not talking about
            svd.businessScore = svd.businessScore + 5 * randreturndata[2, RandomResult()];
        }
        if (debate2businesstime == 0)
        {   
            // none is talked about
            svd.businessScore = svd.businessScore + 5*randreturndata[3,RandomResult()];
        }

        // Staff section
        if (debate2stafftime > largeCut)
        {
            // large section buffs
            svd.staffScore = svd.staffScore + 5 * randreturndata[0, RandomResult()];
        }
        if (debate2stafftime > mediumCut)
        {
            // medium section buffs
            svd.staffScore = svd.staffScore + 5 * randreturndata[1, RandomResult()];
        }
        if (debate2stafftime > 0 && debate2stafftime < mediumCut + 1)
        {
            // not talking about
            svd.staffScore = svd.staffScore + 5 * randreturndata[2, RandomResult()];
        }
        if (debate2stafftime == 0)
        {   
            // none is talked about
            svd.staffScore = svd.staffScore + 5*randreturndata[3,RandomResult()];
        }

        // For opponents 1 and 2 above 8, the row 3 roll is negated and doubled, so column 0 gives
        // +2, and time above 8 adds RoundToInt of the excess divided by 5. Example: a time of 18
        // gives (18 - 8) / 5 = 2, so a column-0 roll adds 4 in total.
        if (debate3opp1 > smallCut)
        {
            pollDebate = pollDebate + -2 * randreturndata[3, RandomResult()] + Mathf.RoundToInt((debate3opp1 - smallCut) / 5);
        }
        // Below 8 the same roll is doubled without negation, so column 0 gives -2; a time of
        // exactly 8 adds nothing.
        if (debate3opp1 < smallCut)
        {
            pollDebate = pollDebate + 2 * randreturndata[3, RandomResult()];
        }

        if (debate3opp2 > smallCut)
        {   
            pollDebate = pollDebate + -2 * randreturndata[3, RandomResult()] +Mathf.RoundToInt((debate3opp2-smallCut)/ 5) ;
        }
        if (debate3opp2 < smallCut)
        {
            pollDebate = pollDebate + 2 * randreturndata[3, RandomResult()];
        }

    
        // Opponents 3 to 5 score another way: above 8 rolls row 2, where column 0 gives 0, and
        // below 8 subtracts a row 1 roll, where column 0 gives -1. For opponent 3, a time of 0 or
        // 8 adds nothing.
        if (debate3opp3 > smallCut)
        {   
            pollDebate = pollDebate + 1 * randreturndata[2, RandomResult()];
        }
        if (debate3opp3 > 0 && debate3opp3 < smallCut)
        {
            pollDebate = pollDebate + -1 * randreturndata[1, RandomResult()];
        }

        if (debate3opp4 > smallCut)
        {   
            pollDebate = pollDebate + 1 * randreturndata[2, RandomResult()];
        }
        // For opponent 4 the lower bound includes 0, so leaving this opponent alone still
        // subtracts a row 1 roll.
        if (debate3opp4 >= 0 && debate3opp4 < smallCut)
        {
            pollDebate = pollDebate + -1 * randreturndata[1, RandomResult()];
        }

        // Opponent 5 uses >= on both checks, so a time of exactly 8 rolls row 2 and a time of 0
        // subtracts a row 1 roll.
        if (debate3opp5 >= smallCut)
        {
            pollDebate = pollDebate + 1 * randreturndata[2, RandomResult()];
        }
        if (debate3opp5 >= 0 && debate3opp5 < smallCut)
        {
            pollDebate = pollDebate + -1 * randreturndata[1, RandomResult()];
        }

        // Party and staff need more than 5 to be listed as "for", while the other four need at
        // least 5; all six are listed as "against" at -5 or lower. Scores here are multiples of 5,
        // so a party change of exactly 5 appears under neither label.
        if (svd.partyScore > 5)
        {
            debateAfterfactionfor.text = debateAfterfactionfor.text +"<color=green> Party </color>";
        }
        if (svd.partyScore <= -5)
        {
            debateAfterfactionagainst.text = debateAfterfactionagainst.text +"<color=red> Party </color>";
        }

        if (svd.publicScore >= 5)
        {
            debateAfterfactionfor.text = debateAfterfactionfor.text +"<color=green> Public </color>";
        }
        if (svd.publicScore <= -5)
        {
            debateAfterfactionagainst.text = debateAfterfactionagainst.text +"<color=red> Public </color>";
        }

        if (svd.mediaScore >= 5)
        {
            debateAfterfactionfor.text = debateAfterfactionfor.text +"<color=green> Media </color>";
        }
        if (svd.mediaScore <= -5)
        {
            debateAfterfactionagainst.text = debateAfterfactionagainst.text +"<color=red> Media </color>";
        }

        if (svd.foreignScore >= 5)
        {
            debateAfterfactionfor.text = debateAfterfactionfor.text +"<color=green> Foreign </color>";
        }
        if (svd.foreignScore <= -5)
        {
            debateAfterfactionagainst.text = debateAfterfactionagainst.text +"<color=red> Foreign </color>";
        }

        if (svd.businessScore >= 5)
        {
            debateAfterfactionfor.text = debateAfterfactionfor.text +"<color=green> Business </color>";
        }
        if (svd.businessScore <= -5)
        {
            debateAfterfactionagainst.text = debateAfterfactionagainst.text +"<color=red> Business </color>";
        }

        if (svd.staffScore > 5)
        {
            debateAfterfactionfor.text = debateAfterfactionfor.text +"<color=green> Staff </color>";
        }
        if (svd.staffScore <= -5)
        {
            debateAfterfactionagainst.text = debateAfterfactionagainst.text +"<color=red> Staff </color>";
        }

        // The attack counts as successful only when the opponent rolls sum to more than 0.
        if(pollDebate > 0)
        {
            debateAfteroppattack.text = debateAfteroppattack.text + "<color=green>Successful</color>";
        }
        if (pollDebate <= 0)
        {
            debateAfteroppattack.text = debateAfteroppattack.text + "<color=red>Unsuccessful</color>";
        }

        // Logs the debate's net effect: pollDebate plus the six changes, weighted like the poll
        // score in SetVariables. Example: pollDebate 4 and a change of 10 in every faction gives 4
        // + (5 + 5 + 10 + 10 + 10 + 10) / 5 = 14.
        Debug.Log ("Total impact "+(pollDebate + ((svd.partyScore/2) + svd.staffScore/2 + svd.publicScore + svd.mediaScore + svd.businessScore + svd.foreignScore)/5));
        
    }

    /// <summary>
    /// Draws numbers from 0 to range - 1 without repeats. The pool is refilled only when empty and
    /// each call removes the number it returns, so every value comes out once per cycle of range
    /// calls. With range 3 the calls might give 2, 0, 1, and the fourth call starts a new pool. If
    /// range is 0 or less, the pool stays empty and the lookup at index 0 fails.
    /// </summary>
    int GetNonRepeatRandom()
    {
        if (randomnumbers.Count == 0)
        {
            for (int i = 0; i < range; i++)
            {
                randomnumbers.Add(i);
            }
        }
        
        // Unity's integer Random.Range excludes the upper bound, so ind is always a valid index
        // into the non-empty pool.
        int ind = Random.Range(0, randomnumbers.Count);
        int num = randomnumbers[ind];
        randomnumbers.RemoveAt(ind);
        return num;
    }

    /// <summary>
    /// Picks a column of randreturndata by weight. Random.Range(1, 11) yields 1 to 10, so 1 to 6
    /// give column 0 (60%), 7 and 8 give column 1 (20%), 9 gives column 2 (10%) and 10 gives column
    /// 3 (10%). Each call in ScoreDebate rolls on its own.
    /// </summary>
    int RandomResult()
    {
        
        int origNumber = Random.Range (1,11);
        int chosenNumber = 0;
        if (origNumber<=6)
        {
            chosenNumber = 0;
        }
        else if (origNumber==7 || origNumber==8)
        {
            chosenNumber = 1;
        }
        else if (origNumber==9)
        {
            chosenNumber = 2;
        }else if (origNumber==10)
        {
            chosenNumber = 3;
        }else{
            chosenNumber = 0;
        }
        return chosenNumber;        
    }

    /// <summary>
    /// With bribes left, this shows the confirm popup with the current count. With none left it
    /// goes straight to the purchase through iapmanage instead; SupportBought adds five bribes to
    /// the count.
    /// </summary>
    public void BuySupportPopup()
    {
        if(svd.buysupportnumber > 0)
        {
            BuyPopup.transform.FindChild("Panel").FindChild("SupportLeftText").GetComponent<Text>().text = "Bribes Left: " + svd.buysupportnumber.ToString();
            BuyPopup.SetActive(true);
        }

        else
        {
            Debug.Log("Support No: " + svd.buysupportnumber.ToString());
            iapmanage.BuySupportFaction();
        }
    }

    /// <summary>
    /// Closes the popup without spending a bribe.
    /// </summary>
    public void BuySupportPopupNo()
    {
        BuyPopup.SetActive(false);
    }

    /// <summary>
    /// This does not refresh the popup label; BuySupportPopup rewrites it the next time the popup
    /// opens.
    /// </summary>
    public void SupportBought()
    {
        svd.buysupportnumber = svd.buysupportnumber + 5;
        Debug.Log("After Support is bought: " + svd.buysupportnumber.ToString());
    }

    /// <summary>
    /// Spends one bribe to add 5 to each of the six faction scores. It then refreshes the Scene1
    /// number labels and the counter, closes the popup and plays the six text animations for 1.5
    /// seconds. With no bribes left it does nothing.
    /// </summary>
    public void BuySupport()
    {
        if(svd.buysupportnumber > 0)
        {
            svd.buysupportnumber = svd.buysupportnumber - 1;
            BuyPopup.transform.FindChild("Panel").FindChild("SupportLeftText").GetComponent<Text>().text = "Bribes Left: " + svd.buysupportnumber.ToString();
            svd.partyScore = svd.partyScore + 5;
            svd.publicScore = svd.publicScore + 5;
            svd.mediaScore = svd.mediaScore + 5;
            svd.foreignScore = svd.foreignScore + 5;
            svd.businessScore = svd.businessScore + 5;
            svd.staffScore = svd.staffScore + 5;
            buySupport.text = svd.buysupportnumber.ToString();

            // Each number is found by the path Scene1/<Faction>/Number/Text. If an object on that
            // path is renamed, FindChild returns null and the chained call throws.
            Scene1.transform.FindChild("Party").FindChild("Number").FindChild("Text").GetComponent<Text>().text = svd.partyScore.ToString();
            Scene1.transform.FindChild("Public").FindChild("Number").FindChild("Text").GetComponent<Text>().text = svd.publicScore.ToString();
            Scene1.transform.FindChild("Media").FindChild("Number").FindChild("Text").GetComponent<Text>().text = svd.mediaScore.ToString();
            Scene1.transform.FindChild("Foreign").FindChild("Number").FindChild("Text").GetComponent<Text>().text = svd.foreignScore.ToString();
            Scene1.transform.FindChild("Business").FindChild("Number").FindChild("Text").GetComponent<Text>().text = svd.businessScore.ToString();
            Scene1.transform.FindChild("Staff").FindChild("Number").FindChild("Text").GetComponent<Text>().text = svd.staffScore.ToString();

            BuyPopup.SetActive(false);

            textAnim1.SetActive(true);
            textAnim2.SetActive(true);
            textAnim3.SetActive(true);
            textAnim4.SetActive(true);
            textAnim5.SetActive(true);
            textAnim6.SetActive(true);

            // Requests the Google Play achievement unlock, by id through the GooglePlayManager
            // singleton, on every bribe spent.
            SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("YOUR_ACHIEVEMENT_ID");

            // Like StartGameInvoker, StopAnim is looked up by name; after 1.5 seconds it hides the
            // six animations.
            Invoke("StopAnim", 1.5f);
        }
    }

    public void StopAnim()
    {
        textAnim1.SetActive(false);
        textAnim2.SetActive(false);
        textAnim3.SetActive(false);
        textAnim4.SetActive(false);
        textAnim5.SetActive(false);
        textAnim6.SetActive(false);
    }

    /// <summary>
    /// The popup closes 0.45 seconds later rather than at once; DebateBeforePopUpCloseInvoker must
    /// keep its name, since Invoke looks it up as a string.
    /// </summary>
    public void DebateBeforePopUpClose()
    {
        Invoke("DebateBeforePopUpCloseInvoker", 0.45f);
    }

    public void DebateBeforePopUpCloseInvoker()
    {
        DebateBeforePopup.SetActive(false);
    }

    /// <summary>
    /// Splits debateTime between faction time and opponent time. It reads both sliders and ignores
    /// value, shows each time and the unassigned remainder, and pulls a slider back if it would
    /// take more than the other leaves. The remainder text and the button check use the values read
    /// at the start of the call, not the clamped ones. Example: with 30 and faction at 20, an
    /// opponent value of 15 is set back to 10.
    /// </summary>
    public void Debate1Slider(float value)
    {
        debateTimeFaction = FactionSlider.value;
        debateTimeOpp = OppSlider.value;

        FactionTimeText.text = debateTimeFaction.ToString();
        OppTimeText.text = debateTimeOpp.ToString();
        Debate1Time.text = (debateTime - debateTimeFaction - debateTimeOpp).ToString();

        if (debateTimeOpp >= (debateTime - debateTimeFaction))
        {
            OppSlider.value = (debateTime - debateTimeFaction);
        }

        if (debateTimeFaction >= (debateTime - debateTimeOpp))
        {
            FactionSlider.value = (debateTime - debateTimeOpp);
        }

        // The continue button is enabled only when the two times add up to exactly debateTime, so
        // all of it must be assigned.
        if(debateTime == (debateTimeFaction + debateTimeOpp))
        {
            Debate1Button.interactable = true;
        }
        else
        {
            Debate1Button.interactable = false;
        }
    }

    /// <summary>
    /// Applies the same scheme to stage two: six faction sliders share debate2time, which
    /// DebateCall2 sets to the faction time chosen in stage one. Debate2Button waits for an exact
    /// total, and these times feed ScoreDebate's bands.
    /// </summary>
    public void Debate2Slider(float value)
    {
        debate2partytime = Debate_Party.value;
        debate2publictime = Debate_Public.value;
        debate2mediatime = Debate_Media.value;
        debate2foreigntime = Debate_Foreign.value;
        debate2businesstime = Debate_Business.value;
        debate2stafftime = Debate_Staff.value;

        Debate_Party_Time.text = debate2partytime.ToString();
        Debate_Public_Time.text = debate2publictime.ToString();
        Debate_Media_Time.text = debate2mediatime.ToString();
        Debate_Foreign_Time.text = debate2foreigntime.ToString();
        Debate_Business_Time.text = debate2businesstime.ToString();
        Debate_Staff_Time.text = debate2stafftime.ToString();
        Debate2Time.text = (debate2time - debate2partytime - debate2publictime
                                            - debate2mediatime - debate2foreigntime
                                            - debate2businesstime - debate2stafftime).ToString();

        // Each slider is capped at debate2time minus the other five. For example, with debate2time
        // 20 and the other five summing to 12, party can hold at most 8.
        if (debate2partytime >= (debate2time - debate2publictime - debate2mediatime - debate2foreigntime -
            debate2businesstime - debate2stafftime))
        {
            Debate_Party.value = (debate2time - debate2publictime - debate2mediatime - debate2foreigntime -
                debate2businesstime - debate2stafftime);
        }

        if (debate2publictime >= (debate2time - debate2partytime - debate2mediatime - debate2foreigntime -
                                           debate2businesstime - debate2stafftime))
        {
            Debate_Public.value = (debate2time - debate2partytime - debate2mediatime - debate2foreigntime -
                debate2businesstime - debate2stafftime);
        }

        if (debate2mediatime >= (debate2time - debate2partytime - debate2publictime - debate2foreigntime -
                                debate2businesstime - debate2stafftime))
        {
            Debate_Media.value = (debate2time - debate2partytime - debate2publictime - debate2foreigntime -
                debate2businesstime - debate2stafftime);
        }

        if (debate2foreigntime >= (debate2time - debate2partytime - debate2publictime - debate2mediatime -
                                 debate2businesstime - debate2stafftime))
        {
            Debate_Foreign.value = (debate2time - debate2partytime - debate2publictime - debate2mediatime -
                debate2businesstime - debate2stafftime);
        }

        if (debate2businesstime >= (debate2time - debate2partytime - debate2publictime - debate2mediatime -
                                debate2foreigntime - debate2stafftime))
        {
            Debate_Business.value = (debate2time - debate2partytime - debate2publictime - debate2mediatime -
                debate2foreigntime - debate2stafftime);
        }

        if (debate2stafftime >= (debate2time - debate2partytime - debate2publictime - debate2mediatime -
                               debate2foreigntime - debate2businesstime))
        {
            Debate_Staff.value = (debate2time - debate2partytime - debate2publictime - debate2mediatime -
                debate2foreigntime - debate2businesstime);
        }

        if (debate2time == (debate2partytime + debate2publictime + debate2mediatime + debate2foreigntime + debate2businesstime + debate2stafftime))
        {
            Debate2Button.interactable = true;
        }
        else
        {
            Debate2Button.interactable = false;
        }
    }

    /// <summary>
    /// Applies the same scheme to stage three: five opponent sliders share debate3time, the
    /// opponent time from stage one. Debate3Button waits for an exact total, and ScoreDebate reads
    /// these times as debate3opp1 to debate3opp5.
    /// </summary>
    public void Debate3Slider(float value)
    {
        debate3opp1 = Debate_Opp1.value;
        debate3opp2 = Debate_Opp2.value;
        debate3opp3 = Debate_Opp3.value;
        debate3opp4 = Debate_Opp4.value;
        debate3opp5 = Debate_Opp5.value;

        Debate_Opp1_Time.text = debate3opp1.ToString();
        Debate_Opp2_Time.text = debate3opp2.ToString();
        Debate_Opp3_Time.text = debate3opp3.ToString();
        Debate_Opp4_Time.text = debate3opp4.ToString();
        Debate_Opp5_Time.text = debate3opp5.ToString();
        Debate3Time.text = (debate3time - debate3opp1 - debate3opp2
                                            - debate3opp3 - debate3opp4
                                            - debate3opp5).ToString();

        if (debate3opp1 >= (debate3time - debate3opp2 - debate3opp3 - debate3opp4 - debate3opp5))
        {
            Debate_Opp1.value = (debate3time - debate3opp2 - debate3opp3 - debate3opp4 - debate3opp5);
        }
        if (debate3opp2 >= (debate3time - debate3opp1 - debate3opp3 - debate3opp4 - debate3opp5))
        {
            Debate_Opp2.value = (debate3time - debate3opp1 - debate3opp3 - debate3opp4 - debate3opp5);
        }
        if (debate3opp3 >= (debate3time - debate3opp1 - debate3opp2 - debate3opp4 - debate3opp5))
        {
            Debate_Opp3.value = (debate3time - debate3opp1 - debate3opp2 - debate3opp4 - debate3opp5);
        }
        if (debate3opp4 >= (debate3time - debate3opp1 - debate3opp2 - debate3opp3 - debate3opp5))
        {
            Debate_Opp4.value = (debate3time - debate3opp1 - debate3opp2 - debate3opp3 - debate3opp5);
        }
        if (debate3opp5 >= (debate3time - debate3opp1 - debate3opp2 - debate3opp3 - debate3opp4))
        {
            Debate_Opp5.value = (debate3time - debate3opp1 - debate3opp2 - debate3opp3 - debate3opp4);
        }

        if (debate3time == (debate3opp1 + debate3opp2 + debate3opp3 + debate3opp4 + debate3opp5))
        {
            Debate3Button.interactable = true;
        }
        else
        {
            Debate3Button.interactable = false;
        }
    }

    /// <summary>
    /// Opens stage one of a debate. Levels 3, 9, 15 and 21 also show the before-debate popup;
    /// levels 9, 15 and 21 set its text, while at level 3 it keeps whatever text it already holds.
    /// The time budget then comes from the poll score.
    /// </summary>
    public void DebateCall1()
    {
        Debate1.SetActive(true);
        if (svd.levelNumber == 3)
        {
            DebateBeforePopup.SetActive(true);
        }

        if (svd.levelNumber == 9)
        {
            DebateBeforePopup.SetActive(true);
            DebateBeforePopup.transform.FindChild("Panel").FindChild("Text").GetComponent<Text>().text = "The Second Debate is about to start. \nYou can spend time to improve your standing with different Factions or attack your Opponents.";
        }

        if (svd.levelNumber == 15)
        {
            DebateBeforePopup.SetActive(true);
            DebateBeforePopup.transform.FindChild("Panel").FindChild("Text").GetComponent<Text>().text = "The Third Debate is about to start. \nYou can spend time to improve your standing with different Factions or attack your Opponents.";
        }
        
        if (svd.levelNumber == 21)
        {
            DebateBeforePopup.SetActive(true);
            DebateBeforePopup.transform.FindChild("Panel").FindChild("Text").GetComponent<Text>().text = "The Fourth Debate is about to start. \nYou can spend time to improve your standing with different Factions or attack your Opponents.";
        }

        // The bands are: poll score up to 20 gives 30, above 20 up to 30 gives 40, above 30 up to
        // 40 gives 50, and above 40 gives 60. For example, 54 / 5 from party 1, candidate 1 in
        // SetVariables falls in the first band.
        if(svd.pollScore <= 20)
        {
            debateTime = 30;
        }

        if(svd.pollScore > 20 && svd.pollScore <= 30)
        {
            debateTime = 40;
        }

        if(svd.pollScore > 30 && svd.pollScore <= 40)
        {
            debateTime = 50;
        }

        if(svd.pollScore > 40)
        {
            debateTime = 60;
        }

        Debate1Time.text = debateTime.ToString();
    }

    /// <summary>
    /// Moves from stage one to stage two. It must run after the stage-one sliders, because the
    /// faction time chosen there becomes debate2time; the faction headings show the current scores.
    /// </summary>
    public void DebateCall2()
    {
        Debate1.SetActive(false);
        Debate2.SetActive(true);

        Debate2Time.text = debateTimeFaction.ToString();
        debate2time = debateTimeFaction;

        Debate2.transform.FindChild("Panel").FindChild("PartyText").GetComponent<Text>().text = "PARTY ("+svd.partyScore+")";
        Debate2.transform.FindChild("Panel").FindChild("PublicText").GetComponent<Text>().text = "PUBLIC ("+svd.publicScore+")";
        Debate2.transform.FindChild("Panel").FindChild("MediaText").GetComponent<Text>().text = "MEDIA ("+svd.mediaScore+")";
        Debate2.transform.FindChild("Panel").FindChild("ForeignText").GetComponent<Text>().text = "FOREIGN ("+svd.foreignScore+")";
        Debate2.transform.FindChild("Panel").FindChild("BusinessText").GetComponent<Text>().text = "BUSINESS ("+svd.businessScore+")";
        Debate2.transform.FindChild("Panel").FindChild("StaffText").GetComponent<Text>().text = "STAFF ("+svd.staffScore+")";
    
    }

    /// <summary>
    /// Moves to stage three, with the opponent time from stage one as debate3time. Each opponent
    /// label reads the entry at index levelNumber - 2 of that opponent's poll list, so levelNumber
    /// must be at least 2, each list must be long enough and opponentnames needs five entries. For
    /// example, level 9 reads index 7.
    /// </summary>
    public void DebateCall3()
    {
        Debate2.SetActive(false);
        Debate3.SetActive(true);

        Debate_Opp1_Name.text = (""+ svd.opponentnames[0]+" ("+svd.Opp1pollScoreList[(svd.levelNumber - 2)]+"%)");
        Debate_Opp2_Name.text = (svd.opponentnames[1]+" ("+svd.Opp2pollScoreList[(svd.levelNumber - 2)]+"%)");
        Debate_Opp3_Name.text = (svd.opponentnames[2]+" ("+svd.Opp3pollScoreList[(svd.levelNumber - 2)]+"%)");
        Debate_Opp4_Name.text = (svd.opponentnames[3]+" ("+svd.Opp4pollScoreList[(svd.levelNumber - 2)]+"%)");
        Debate_Opp5_Name.text = (svd.opponentnames[4]+" ("+svd.Opp5pollScoreList[(svd.levelNumber - 2)]+"%)");

        Debate3Time.text = debateTimeOpp.ToString();
        debate3time = debateTimeOpp;
    }

    /// <summary>
    /// Debate3's button: scores the debate from the times set with the sliders and shows the
    /// outcome popup.
    /// </summary>
    public void DebateResult()
    {
        Debate3.SetActive(false);
        // ScoreDebate appends its labels, so the last debate's are cleared first.
        debateAfterfactionfor.text = "";
        debateAfterfactionagainst.text = "";
        debateAfteroppattack.text = "";

        // ScoreDebate zeroes the six scores, so they hold only the debate's changes when it
        // picks the labels. The scores from before the debate are added back afterwards.
        int[] kept = { svd.partyScore, svd.publicScore, svd.mediaScore, svd.foreignScore, svd.businessScore, svd.staffScore };
        ScoreDebate();
        // Example: party at 15 before the debate and +10 from it ends at 25, while its label was
        // chosen on the +10 alone.
        svd.partyScore = svd.partyScore + kept[0];
        svd.publicScore = svd.publicScore + kept[1];
        svd.mediaScore = svd.mediaScore + kept[2];
        svd.foreignScore = svd.foreignScore + kept[3];
        svd.businessScore = svd.businessScore + kept[4];
        svd.staffScore = svd.staffScore + kept[5];

        DebateAfterPopup.SetActive(true);
    }

    /// <summary>
    /// Closing the result returns to Scene1 and hands control to Scene1Action.
    /// </summary>
    public void DebateAfterPopUpClose()
    {
        DebateAfterPopup.SetActive(false);
        Scene1.SetActive(true);
        Scene1Action();
    }
}
