/*
 * Fetches the part of a PlayFab leaderboard around the logged-in player for the statistic in
 * pfStatisticsName and copies up to ten entries into numbered fields. getLeaderboard sends the
 * request with only a statistic name and a result count. The SDK then calls Callback, which sets
 * actCon to 1, or ErrorCallback, which sets it to 2. Callback keeps the raw list in pfLB and fills
 * slot 1, 2 and so on in the order the reply lists the entries, with one-based ranks.
 */
using PlayFab;
using PlayFab.ClientModels;		//Required to access structures for parameters or responses
using UnityEngine;
using System.Collections.Generic;

public class pfGetLeaderboardAroundPlayer : MonoBehaviour 
	{
    public string pfStatisticsName;
    /// <summary>
    /// Request status: 0 before any reply, 1 after success and 2 after an error. It is not set back
    /// to 0 when a new request goes out.
    /// </summary>
    public int actCon = 0;

    public List<PlayerLeaderboardEntry> pfLB;
    public int pfLBVersion;

    /// <summary>
    /// Number of entries requested. Only ten slots exist, so any entries past the tenth are logged
    /// and dropped.
    /// </summary>
    public int pfLBMaxCount = 5;

    public string LBID1;
    public string LBName1;
    public int LBScore1;
    public int LBRank1;

    public string LBID2;
    public string LBName2;
    public int LBScore2;
    public int LBRank2;

    public string LBID3;
    public string LBName3;
    public int LBScore3;
    public int LBRank3;

    public string LBID4;
    public string LBName4;
    public int LBScore4;
    public int LBRank4;

    public string LBID5;
    public string LBName5;
    public int LBScore5;
    public int LBRank5;

    public string LBID6;
    public string LBName6;
    public int LBScore6;
    public int LBRank6;

    public string LBID7;
    public string LBName7;
    public int LBScore7;
    public int LBRank7;

    public string LBID8;
    public string LBName8;
    public int LBScore8;
    public int LBRank8;

    public string LBID9;
    public string LBName9;
    public int LBScore9;
    public int LBRank9;

    public string LBID10;
    public string LBName10;
    public int LBScore10;
    public int LBRank10;

    /// <summary>
    /// Next slot, from 1 to 10. Each reply starts again from slot 1.
    /// </summary>
    public int getCount = 1;

    /// <summary>
    /// Clears only the ranks. Slots the next reply leaves unfilled keep their old ID, name and
    /// score beside rank 0.
    /// </summary>
    void resetLBRanks() {
        LBRank1 = 0;
        LBRank2 = 0;
        LBRank3 = 0;
        LBRank4 = 0;
        LBRank5 = 0;
        LBRank6 = 0;
        LBRank7 = 0;
        LBRank8 = 0;
        LBRank9 = 0;
        LBRank10 = 0;
    }
	
	// Build the request object and access the API
	void getLeaderboard() {
		GetLeaderboardAroundPlayerRequest request = new GetLeaderboardAroundPlayerRequest {
			StatisticName = pfStatisticsName,
			MaxResultsCount = pfLBMaxCount
		};
		// No start position is sent, so the slots start wherever the returned window begins. Slot
		// 1 is the first entry listed, not necessarily rank 1.
		PlayFabClientAPI.GetLeaderboardAroundPlayer(request, Callback, ErrorCallback);
	}
	
	// OnGetLeaderboardAroundPlayer 
	void Callback (GetLeaderboardAroundPlayerResult result) {


        pfLB = result.Leaderboard;
        // Each reply refills the slots from slot 1.
        getCount = 1;

        foreach (var eachEntry in pfLB) {
            string PlayFabId = eachEntry.PlayFabId;
            string DisplayName = eachEntry.DisplayName;
            int StatValue = eachEntry.StatValue;
            int Position = eachEntry.Position;

            Debug.Log("Name:" + DisplayName + ",Score:" + StatValue + ", Rank:" + Position);



            // The checks are ordered from slot 10 down to slot 1 so that the increment inside a
            // block cannot trigger a later block for the same entry. Example: the second entry
            // finds getCount 2, fills slot 2 and leaves getCount at 3, and the slot-1 check below
            // then fails. Once slot 10 is filled, getCount is 11 and later entries match nothing.
            if (getCount == 10) {
                LBID10 = PlayFabId;
                LBName10 = DisplayName;
                LBScore10 = StatValue;
                // Adding 1 turns the zero-based Position into a one-based rank. For example,
                // Position 4 is stored as rank 5.
                LBRank10 = Position + 1;
                getCount++;
            }

            if (getCount == 9) {
                LBID9 = PlayFabId;
                LBName9 = DisplayName;
                LBScore9 = StatValue;
                LBRank9 = Position + 1;
                getCount++;
            }

            if (getCount == 8) {
                LBID8 = PlayFabId;
                LBName8 = DisplayName;
                LBScore8 = StatValue;
                LBRank8 = Position + 1;
                getCount++;
            }

            if (getCount == 7) {
                LBID7 = PlayFabId;
                LBName7 = DisplayName;
                LBScore7 = StatValue;
                LBRank7 = Position + 1;
                getCount++;
            }


            if (getCount == 6) {
                LBID6 = PlayFabId;
                LBName6 = DisplayName;
                LBScore6 = StatValue;
                LBRank6 = Position + 1;
                getCount++;
            }

            if (getCount == 5) {
                LBID5 = PlayFabId;
                LBName5 = DisplayName;
                LBScore5 = StatValue;
                LBRank5 = Position + 1;
                getCount++;
            }

            if (getCount == 4) {
                LBID4 = PlayFabId;
                LBName4 = DisplayName;
                LBScore4 = StatValue;
                LBRank4 = Position + 1;
                getCount++;
            }

            if (getCount == 3) {
                LBID3 = PlayFabId;
                LBName3 = DisplayName;
                LBScore3 = StatValue;
                LBRank3 = Position + 1;
                getCount++;
            }


            if (getCount == 2) {
                LBID2 = PlayFabId;
                LBName2 = DisplayName;
                LBScore2 = StatValue;
                LBRank2 = Position + 1;
                getCount++;
            }

            if (getCount == 1) {
                LBID1 = PlayFabId;
                LBName1 = DisplayName;
                LBScore1 = StatValue;
                LBRank1 = Position + 1;
                getCount++;
            }
        }
			Debug.Log("Get Leaderboard Ok");
        // This is set only after every entry has been copied.
        actCon = 1;
    }
	
	// OnLeaderboardAroundPlayer Error 
	void ErrorCallback (PlayFabError error) {
        Debug.LogError("Error Get Leaderboard");
		Debug.LogError(error);

        actCon = 2;
    }
}
