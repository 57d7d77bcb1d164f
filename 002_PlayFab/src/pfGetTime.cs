/*
 * Asks PlayFab for the current server time, stores it as text in getTime, and sets actCon to 1 on
 * success or 2 on error.
 */
using PlayFab;
using PlayFab.ClientModels;		//Required to access structures for parameters or responses
using UnityEngine;

public class pfGetTime : MonoBehaviour 
	{
    public int actCon = 0;
    public string getTime;
    void getTimeUTC() {

		GetTimeRequest request = new GetTimeRequest {
		};
		
		PlayFabClientAPI.GetTime(request, Callback, ErrorCallback);
	}
	
	// OnGetTime callback
	void Callback (GetTimeResult result) {
        
        // The slash and colon are escaped so that they appear literally instead of as
        // culture-specific separators. The result has the form MM/dd/yyyy HH:mm, for example 09:05
        // for five past nine.
        getTime = result.Time.ToString("MM" + @"\/" + "dd" + @"\/" + "yyyy" + " HH" + @"\:" + "mm");

        Debug.Log(result.Time);
		Debug.Log("Get Time Ok");
        actCon = 1;
    }
	
	// OnGetTimeError callback
	void ErrorCallback (PlayFabError error) {
        Debug.LogError("Error Get Time");
		Debug.LogError(error);

        actCon = 2;
    }
}
