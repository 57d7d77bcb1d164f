/*
 * Reads the logged-in player's PlayFab user data for up to four keys, k1 to k4, into d1 to d4.
 * Because no PlayFabId is set, the request reads the logged-in player's own data. Each
 * GetUserDataN method removes the keys it last added to pfGetKey1, adds the first N keys and sends
 * the list as a filter. Callback copies values by key, and actCon becomes 1 on success or 2 on
 * error.
 */
using PlayFab;
using PlayFab.ClientModels;		//Required to access structures for parameters or responses
using UnityEngine;
using System.Collections.Generic;

public class pfGetUserDataSet : MonoBehaviour 
	{
    public int actCon = 0;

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

    /// <summary>
    /// Number of entries at the front of pfGetKey1 that the next GetUserDataN call will remove.
    /// </summary>
    public int ListCount = 0;
    // Build the request object and access the API
    void setList() {
        pfGetKey1.Add(k1);
        pfGetKey1.Add(k2);
        pfGetKey1.Add(k3);
        pfGetKey1.Add(k4);
        // This assumes the list was empty before. After GetUserData2, calling setList leaves six
        // entries with ListCount 4. The next request then removes only four of them, and k3 and k4
        // remain in front of the new keys.
        ListCount = 4;
    }

    void GetUserData1() {
        // RemoveRange throws if the list holds fewer than ListCount entries. Entries past
        // ListCount are kept and sent along with the new keys.
        pfGetKey1.RemoveRange(0, ListCount);
        ListCount = 0;

        pfGetKey1.Add(k1);
        ListCount = 1;
        var request = new GetUserDataRequest {
            Keys = pfGetKey1};
		PlayFabClientAPI.GetUserData(request, Callback, ErrorCallback);
	}
	
	void GetUserData2() {
        pfGetKey1.RemoveRange(0, ListCount);
        ListCount = 0;

        pfGetKey1.Add(k1);
        pfGetKey1.Add(k2);
        ListCount = 2;
        var request = new GetUserDataRequest {
            Keys = pfGetKey1};
		PlayFabClientAPI.GetUserData(request, Callback, ErrorCallback);
	}
	
	void GetUserData3() {
        pfGetKey1.RemoveRange(0, ListCount);
        ListCount = 0;

        pfGetKey1.Add(k1);
        pfGetKey1.Add(k2);
        pfGetKey1.Add(k3);
        ListCount = 3;
        var request = new GetUserDataRequest {
            Keys = pfGetKey1};
		PlayFabClientAPI.GetUserData(request, Callback, ErrorCallback);
	}
	
	void GetUserData4() {
        pfGetKey1.RemoveRange(0, ListCount);
        ListCount = 0;

        pfGetKey1.Add(k1);
        pfGetKey1.Add(k2);
        pfGetKey1.Add(k3);
        pfGetKey1.Add(k4);
        ListCount = 4;
        var request = new GetUserDataRequest {
            Keys = pfGetKey1};
		PlayFabClientAPI.GetUserData(request, Callback, ErrorCallback);
	}
	
	// OnGetUserData callback
	void Callback (GetUserDataResult result) {
		foreach (var eachEntry in result.Data) {
			Debug.Log("    " + eachEntry.Key + " == " + eachEntry.Value.Value);

            kk = eachEntry.Key;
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
