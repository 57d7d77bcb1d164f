using PlayFab;
using PlayFab.ClientModels;		//Required to access structures for parameters or responses
using UnityEngine;

/// <summary>
/// Signs in with a username and password. actCon is 0 before a reply, 1 on success and 2 on error.
/// </summary>
public class pfLoginWithPlayFab : MonoBehaviour 
	{
    public string pfTitleId;
    public string pfUsername;
    public string pfPassword;
    public int actCon = 0;

	// Build the request object and access the API
	void LoginWithPlayFabID() {
		LoginWithPlayFabRequest request = new LoginWithPlayFabRequest {
            TitleId = pfTitleId,
			Username = pfUsername,
			Password = pfPassword
		};
		PlayFabClientAPI.LoginWithPlayFab(request, OnLoggedIn, OnLoginError);
	}
	
	// OnLoginWithPlayFab Callback
	void OnLoggedIn(LoginResult result) {
        // The result is ignored, so the PlayFabId is not stored here, unlike the custom ID login.
        Debug.Log("PlayFabID Login Ok");
        actCon = 1;
    }
	
	// OnLoginError Callback
	void OnLoginError(PlayFabError error) {
		Debug.LogError("Error logging in player with PlayFabID:");
		Debug.LogError(error);

        actCon = 2;
    }
}
