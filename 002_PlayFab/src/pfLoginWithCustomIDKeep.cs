/*
 * Logs in to PlayFab with a fixed custom ID when the component starts and keeps the returned
 * player ID in UserId. Awake sets the global title ID before Start sends the request. On failure,
 * the code only logs the error and UserId stays null.
 */
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;

public class pfLoginWithCustomIDKeep : MonoBehaviour
{
    public string TitleId;
 
    public string UserId { get; private set; }
    public bool IsLoggedIn { get { return PlayFabClientAPI.IsClientLoggedIn(); } }

    protected void Awake()
        {
#pragma warning disable 618

        // Warning 618 is disabled around this line because it uses a member marked obsolete.
        PlayFabSettings.TitleId = TitleId;
#pragma warning restore 618
    }

    protected void Start()
        {
        LoginWithCustomID();
    }

    private void LoginWithCustomID()
        {
        // The early return stops a second login when the client already holds a session.
        if (IsLoggedIn)
                return;

        var request = new LoginWithCustomIDRequest
            {
#pragma warning disable 618

            TitleId = TitleId,
#pragma warning restore 618

            CreateAccount = true,
            CustomId = "YOUR_CUSTOM_ID"
            };
        PlayFabClientAPI.LoginWithCustomID(request, OnLoggedIn, OnLoginError);
    }

    private void OnLoggedIn(LoginResult result)
        {
        UserId = result.PlayFabId;
        Debug.Log("Login Ok");
    }

    private static void OnLoginError(PlayFabError error)
        {
        Debug.LogError("Error logging in player with custom ID:");
        Debug.LogError(error);
    }
}
