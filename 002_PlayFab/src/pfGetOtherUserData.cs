/*
 * Reads the PlayFab user data of the player whose ID is in forPlayFabId. Values for the four keys
 * k1 to k4 are copied into d1 to d4. Each GetUserData method sends the same request with no key
 * filter, so every reply carries all of that player's readable data. Callback then picks out
 * matching keys, and actCon becomes 1 on success or 2 on error.
 */
using PlayFab;
using PlayFab.ClientModels;		//Required to access structures for parameters or responses
using UnityEngine;
using System.Collections.Generic;

public class pfGetOtherUserData : MonoBehaviour 
	{
    public int actCon = 0;
    public string forPlayFabId;

    public List<string> pfGetKey1;
    public string d1;
    public string d2;
    public string d3;
    public string d4;
    public int getCount = 1;

    public string k1;
    public string k2;
    public string k3;
    public string k4;
    private string kk;
		// Build the request object and access the API
    void setList() {
        // Appends the four keys without clearing, so each call adds four more entries to
        // pfGetKey1, and duplicates build up.
        pfGetKey1.Add(k1);
        pfGetKey1.Add(k2);
        pfGetKey1.Add(k3);
        pfGetKey1.Add(k4);
    }

	void GetUserData1() {

        // Only PlayFabId is set, so the reply is not limited to k1 to k4.
        var request = new GetUserDataRequest {
            PlayFabId = forPlayFabId};
		PlayFabClientAPI.GetUserData(request, Callback, ErrorCallback);
	}
	
	void GetUserData2() {

        var request = new GetUserDataRequest {
            PlayFabId = forPlayFabId};
		PlayFabClientAPI.GetUserData(request, Callback, ErrorCallback);
	}
	
	void GetUserData3() {

        var request = new GetUserDataRequest {
            PlayFabId = forPlayFabId};
		PlayFabClientAPI.GetUserData(request, Callback, ErrorCallback);
	}
	
	void GetUserData4() {

        var request = new GetUserDataRequest {
            PlayFabId = forPlayFabId};
		PlayFabClientAPI.GetUserData(request, Callback, ErrorCallback);
	}
	
	// OnGetUserData callback
	void Callback (GetUserDataResult result) {
		foreach (var eachEntry in result.Data) {
			Debug.Log("    " + eachEntry.Key + " == " + eachEntry.Value.Value);
            // This counts every entry received and is never reset, so it keeps growing across
            // replies from its starting value of 1.
            getCount++;

            kk = eachEntry.Key;
			// The checks are independent, so if two of k1 to k4 are equal, both fields get the
			// value. A key that is absent from the reply leaves its field unchanged.
			if (k1 == kk) {					
				d1 = eachEntry.Value.Value;
			}
			if (k2 == kk) {					
				d2 = eachEntry.Value.Value;
			}
			if (k3 == kk) {					
				d3 = eachEntry.Value.Value;
			}
			if (k4 == kk) {					
				d4 = eachEntry.Value.Value;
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
