using System;
using System.Collections.Generic;
using PlayFab.Internal;
using PlayFab.SharedModels;

namespace PlayFab
{
    /// <summary>
    /// APIs for authenticating title players and accessing other API endpoints. Most
    /// commonly used with LoginWithPlayFab or LoginWithCustomID to provide info for
    /// API calls which require an Entity Token. For more information on PlayFab
    /// authentication see https://docs.microsoft.com/en-us/gaming/playfab/features/authentication/
    /// </summary>
    public static class PlayFabAuthenticationAPI
    {
        static PlayFabAuthenticationAPI() { }


        /// <summary>
        /// API method for clearing the caches and variables when the title would like to logout of PlayFab
        /// </summary>
        public static void ForgetAllCredentials()
        {
            // The caches live in PlayFabHttp, so this method only forwards the call.
            PlayFabHttp.ForgetAllCredentials();
        }


        /// <summary>
        /// Method to exchange a legacy AuthenticationTicket or title SecretKey for an Entity
        /// Token or to refresh a still valid Entity Token.
        /// </summary>
        public static void GetEntityToken(PlayFab.AuthenticationModels.GetEntityTokenRequest request, Action<PlayFab.AuthenticationModels.GetEntityTokenResponse> resultCallback, Action<PlayFabError> errorCallback, object customData = null, Dictionary<string, string> extraHeaders = null)
        {
            var authType = AuthType.None;
            if (authType == AuthType.None)
            {
                // The client login session is used when one exists. Without a login the request
                // goes out with AuthType.None.
                if (PlayFabClientAPI.IsClientLoggedIn()) { authType = AuthType.LoginSession; }
            }

            // The result and the error arrive later through the callbacks. customData and
            // extraHeaders are handed to PlayFabHttp as given.
            PlayFabHttp.MakeApiCall("/Authentication/GetEntityToken", request, authType, resultCallback, errorCallback, customData, extraHeaders, false);
        }

    }
}
