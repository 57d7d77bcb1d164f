using PlayFab;
using PlayFab.ClientModels;		//Required to access structures for parameters or responses
using UnityEngine;

/// <summary>
/// Signs in with a custom ID and can create the account when the ID is new. LoginedCon is 0 before
/// a reply, 1 on success and 2 on error.
/// </summary>
public class pfLoginWithCustomID : MonoBehaviour 
	{
    public string pfTitleId;
    public string UserId;
    public string pfCustomId;
    public int LoginedCon = 0;

    public bool CreatNew = true;

	// Build the request object and access the API
	void newCustomID() {
		LoginWithCustomIDRequest request = new LoginWithCustomIDRequest {
            TitleId = pfTitleId,
			CreateAccount = CreatNew,
			CustomId = pfCustomId
		};
		PlayFabClientAPI.LoginWithCustomID(request, OnLoggedIn, OnLoginError);
	}
	
	// OnLoginWithCustomID Callback
	void OnLoggedIn(LoginResult result) {

        // Stored before the status is set to 1, so a reader that sees 1 also finds UserId filled.
        UserId = result.PlayFabId;

        Debug.Log ("Login Ok");
        LoginedCon = 1;
    }
	
	// OnLoginError Callback
	void OnLoginError(PlayFabError error) {
		Debug.LogError ("Error logging in player with custom ID:");
		Debug.LogError(error);

        LoginedCon = 2;
    }
}
