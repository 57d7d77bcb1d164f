using PlayFab;
using PlayFab.ClientModels;		//Required to access structures for parameters or responses
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Reads the signed-in player's data for the keys in pfGetKey1. The first two returned values are
/// kept in getk1 and getk2. actCon is 0 before a reply, 1 on success and 2 on error.
/// </summary>
public class pfGetUserData : MonoBehaviour 
	{
    public int actCon = 0;

    public List<string> pfGetKey1;
    public string getk1;
    public string getk2;
    public int getCount = 1;

    // Build the request object and access the API

	void GetUserData() {

        var request = new GetUserDataRequest {
            Keys = pfGetKey1};
		PlayFabClientAPI.GetUserData(request, Callback, ErrorCallback);
	}
	
	// OnGetUserData callback
	void Callback (GetUserDataResult result) {
        getCount = 1;
		foreach (var eachEntry in result.Data) {
			Debug.Log("    " + eachEntry.Key + " == " + eachEntry.Value.Value);

			// Checked before getCount == 1 so that one entry cannot fill both fields. Values go in
			// the order the reply lists them, not by key.
			if (getCount == 2) {					
				getk2 = eachEntry.Value.Value;
                getCount++;
			}
			if (getCount == 1) {					
				getk1 = eachEntry.Value.Value;
                getCount++;
            }
        }
	
		Debug.Log("Get PlayerData Ok");
        actCon = 1;
    }
	
	// OnGetUserDataError callback
	void ErrorCallback (PlayFabError error) {
		Debug.LogError("Error Get PlayerData");
		Debug.LogError(error);

        actCon = 2;
    }
}
