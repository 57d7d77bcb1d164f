/*
 * Reads up to four PlayFab title data values named by k1 to k4 into d1 to d4. Each GetTitleDataN
 * method rebuilds pfGetKey1 with the first N keys and sends it as the key filter. Callback matches
 * each returned key against k1 to k4, and actCon becomes 1 on success or 2 on error.
 */
using PlayFab;
using PlayFab.ClientModels;		//Required to access structures for parameters or responses
using UnityEngine;
using System.Collections.Generic;

public class pfGetTitleData : MonoBehaviour 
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
		// Build the request object and access the API
    void setList() {
        // This only appends. Any GetTitleDataN call clears the list first, so keys added here are
        // discarded by the next request.
        pfGetKey1.Add(k1);
        pfGetKey1.Add(k2);
        pfGetKey1.Add(k3);
        pfGetKey1.Add(k4);
    }

	void GetTitleData1() {
        // Each call sends only its own keys.
        pfGetKey1.Clear();
        pfGetKey1.Add(k1);
        var request = new GetTitleDataRequest {
            Keys = pfGetKey1};
		PlayFabClientAPI.GetTitleData(request, Callback, ErrorCallback);
	}
	
	void GetTitleData2() {
        // For example, GetTitleData2 sends k1 and k2, so d3 and d4 keep whatever they held before.
        pfGetKey1.Clear();
        pfGetKey1.Add(k1);
        pfGetKey1.Add(k2);
        var request = new GetTitleDataRequest {
            Keys = pfGetKey1};
		PlayFabClientAPI.GetTitleData(request, Callback, ErrorCallback);
	}
	
	void GetTitleData3() {
        pfGetKey1.Clear();
        pfGetKey1.Add(k1);
        pfGetKey1.Add(k2);
        pfGetKey1.Add(k3);

        var request = new GetTitleDataRequest {
            Keys = pfGetKey1};
		PlayFabClientAPI.GetTitleData(request, Callback, ErrorCallback);
	}
	
	void GetTitleData4() {
        pfGetKey1.Clear();
        pfGetKey1.Add(k1);
        pfGetKey1.Add(k2);
        pfGetKey1.Add(k3);
        pfGetKey1.Add(k4);
        var request = new GetTitleDataRequest {
            Keys = pfGetKey1};
		PlayFabClientAPI.GetTitleData(request, Callback, ErrorCallback);
	}
	
	// OnGetTitleData callback
	void Callback (GetTitleDataResult result) {
		foreach (var eachEntry in result.Data) {
			Debug.Log("    " + eachEntry.Key + " == " + eachEntry.Value);
            // This counts every returned entry and is never reset between replies.
            getCount++;

            kk = eachEntry.Key;
			// Matching is by key, not by reply order. Equal keys fill every matching field, and
			// keys missing from the reply leave their fields untouched.
			if (k1 == kk) {					
				d1 = eachEntry.Value;
			}
			if (k2 == kk) {					
				d2 = eachEntry.Value;
			}
			if (k3 == kk) {					
				d3 = eachEntry.Value;
			}
			if (k4 == kk) {					
				d4 = eachEntry.Value;
			}
        }
	
		Debug.Log("Get TitleData Ok");
        actCon = 1;
    }
	
	// OnGetTitleDataError callback
	void ErrorCallback (PlayFabError error) {
		Debug.LogError("Error Get TitleData");
		Debug.LogError(error);

        actCon = 2;
    }
}
