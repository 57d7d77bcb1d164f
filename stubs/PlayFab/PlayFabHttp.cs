// PlayFab client replacement: the transport. No network here: each call goes to the in-memory service
// stand-in (PlayFabService), and its reply comes back through the callbacks before the call returns.
using System;
using System.Collections.Generic;
using PlayFab.ClientModels;
using PlayFab.SharedModels;

namespace PlayFab.Internal
{
    public enum AuthType
    {
        None,
        LoginSession
    }

    public static class PlayFabHttp
    {
        /// <summary>
        /// The session ticket of the last login, null when signed out.
        /// </summary>
        internal static string SessionTicket;

        public static void MakeApiCall<TResult>(string apiEndpoint, PlayFabRequestCommon request, AuthType authType, Action<TResult> resultCallback, Action<PlayFabError> errorCallback, object customData, Dictionary<string, string> extraHeaders, bool allowQueueing) where TResult : PlayFabResultCommon
        {
            var reply = PlayFabService.Call(apiEndpoint, request, authType == AuthType.LoginSession ? SessionTicket : null);
            var error = reply as PlayFabError;
            if (error != null)
            {
                errorCallback?.Invoke(error);
                return;
            }
            var login = reply as LoginResult;
            if (login != null) { SessionTicket = login.SessionTicket; }
            resultCallback?.Invoke((TResult)reply);
        }

        public static void ForgetAllCredentials()
        {
            SessionTicket = null;
        }
    }
}
