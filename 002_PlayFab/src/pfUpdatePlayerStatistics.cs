using PlayFab;
using PlayFab.ClientModels;		//Required to access structures for parameters or responses
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Submits one statistic value for the signed-in player. actCon is 0 before a reply, 1 on success
/// and 2 on error.
/// </summary>
public class pfUpdatePlayerStatistics : MonoBehaviour 
	{
    public string pfStatisticsName;
    public int actCon = 0;
    public int pfStatisticSent = 10;

    // Build the request object and access the API
	void goUpdateStatistic() {
		// Sends a single entry. Only pfStatisticSent is sent, with a default of 10.
		PlayFab.ClientModels.UpdatePlayerStatisticsRequest request = new PlayFab.ClientModels.UpdatePlayerStatisticsRequest {
			Statistics = new List<StatisticUpdate> { 
				new StatisticUpdate { 
					StatisticName = pfStatisticsName, 
					Value = pfStatisticSent 
				} 
			}
		};
		// Needs a signed-in client. The leaderboard readers see the new value only after the
		// server applies it.
		PlayFabClientAPI.UpdatePlayerStatistics(request, Callback, ErrorCallback);
	}
	
	// OnUpdatePlayerStatistics Callback
	void Callback(PlayFab.ClientModels.UpdatePlayerStatisticsResult result) {
		Debug.Log ("Update PlayerStatistics Ok");
        actCon = 1;
    }
	
	// OnError Callback
	void ErrorCallback(PlayFabError error) {
		Debug.LogError ("Error Update PlayerStatistics");
		Debug.LogError(error);

        actCon = 2;
    }
}
