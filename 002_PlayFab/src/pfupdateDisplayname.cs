using PlayFab;
using PlayFab.ClientModels;		//Required to access structures for parameters or responses
using UnityEngine;

/// <summary>
/// Sets the signed-in player's display name for this title. actCon is 0 before a reply, 1 on
/// success and 2 on error.
/// </summary>
public class pfupdateDisplayname : MonoBehaviour 
	{
    public string pfDisplayname;
    public int actCon = 0;

		// Build the request object and access the API
	void updateDisplayname() {
		UpdateUserTitleDisplayNameRequest request = new UpdateUserTitleDisplayNameRequest {
            DisplayName = pfDisplayname
		};
		// Needs a prior login. Rejected names arrive at ErrorCallback and set actCon to 2.
		PlayFabClientAPI.UpdateUserTitleDisplayName(request, Callback, ErrorCallback);
	}
	
	// Update Displayname
	void Callback(UpdateUserTitleDisplayNameResult result) {
		Debug.Log ("Update Displayname Ok");
        actCon = 1;
    }
	
	// OnError Callback
	void ErrorCallback(PlayFabError error) {
		Debug.LogError ("Error Update Displayname");
		Debug.LogError(error);

        actCon = 2;
    }
}
