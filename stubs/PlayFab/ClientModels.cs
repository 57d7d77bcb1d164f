// PlayFab client replacement: the request and result types that the components of 002_PlayFab use,
// with only the members they use or the service stand-in fills.
using System;
using System.Collections.Generic;
using PlayFab.SharedModels;

namespace PlayFab.SharedModels
{
    public class PlayFabRequestCommon
    {
    }

    public class PlayFabResultCommon
    {
    }
}

namespace PlayFab.ClientModels
{
    public enum UserDataPermission
    {
        Private,
        Public
    }

    [Serializable]
    public class LoginWithCustomIDRequest : PlayFabRequestCommon
    {
        public string TitleId;
        public bool? CreateAccount;
        public string CustomId;
    }

    [Serializable]
    public class LoginWithPlayFabRequest : PlayFabRequestCommon
    {
        public string TitleId;
        public string Username;
        public string Password;
    }

    [Serializable]
    public class LoginResult : PlayFabResultCommon
    {
        public string PlayFabId;
        public string SessionTicket;
    }

    [Serializable]
    public class UpdateUserTitleDisplayNameRequest : PlayFabRequestCommon
    {
        public string DisplayName;
    }

    [Serializable]
    public class UpdateUserTitleDisplayNameResult : PlayFabResultCommon
    {
    }

    [Serializable]
    public class StatisticUpdate
    {
        public string StatisticName;
        public int Value;
    }

    [Serializable]
    public class UpdatePlayerStatisticsRequest : PlayFabRequestCommon
    {
        public List<StatisticUpdate> Statistics;
    }

    [Serializable]
    public class UpdatePlayerStatisticsResult : PlayFabResultCommon
    {
    }

    [Serializable]
    public class PlayerLeaderboardEntry
    {
        public string PlayFabId;
        public string DisplayName;
        public int StatValue;
        /// <summary>
        /// Place on the board, counting from 0.
        /// </summary>
        public int Position;
    }

    [Serializable]
    public class GetLeaderboardRequest : PlayFabRequestCommon
    {
        public string StatisticName;
        public int StartPosition;
        /// <summary>
        /// MaxResultsCount is a plain int here and in GetLeaderboardAroundPlayerRequest, so an
        /// unset count is 0. The SDK declares it int?, so it can be left null.
        /// </summary>
        public int MaxResultsCount;
    }

    [Serializable]
    public class GetLeaderboardResult : PlayFabResultCommon
    {
        public List<PlayerLeaderboardEntry> Leaderboard;
    }

    [Serializable]
    public class GetLeaderboardAroundPlayerRequest : PlayFabRequestCommon
    {
        public string StatisticName;
        public int MaxResultsCount;
    }

    [Serializable]
    public class GetLeaderboardAroundPlayerResult : PlayFabResultCommon
    {
        public List<PlayerLeaderboardEntry> Leaderboard;
    }

    [Serializable]
    public class UpdateUserDataRequest : PlayFabRequestCommon
    {
        public Dictionary<string, string> Data;
        public UserDataPermission? Permission;
    }

    [Serializable]
    public class UpdateUserDataResult : PlayFabResultCommon
    {
    }

    [Serializable]
    public class UserDataRecord
    {
        public string Value;
        public UserDataPermission Permission;
    }

    [Serializable]
    public class GetUserDataRequest : PlayFabRequestCommon
    {
        public List<string> Keys;
        public string PlayFabId;
    }

    [Serializable]
    public class GetUserDataResult : PlayFabResultCommon
    {
        public Dictionary<string, UserDataRecord> Data;
    }

    [Serializable]
    public class GetTitleDataRequest : PlayFabRequestCommon
    {
        public List<string> Keys;
    }

    [Serializable]
    public class GetTitleDataResult : PlayFabResultCommon
    {
        public Dictionary<string, string> Data;
    }

    [Serializable]
    public class GetTimeRequest : PlayFabRequestCommon
    {
    }

    [Serializable]
    public class GetTimeResult : PlayFabResultCommon
    {
        public DateTime Time;
    }

    [Serializable]
    public class GetUserInventoryRequest : PlayFabRequestCommon
    {
    }

    [Serializable]
    public class GetUserInventoryResult : PlayFabResultCommon
    {
        public Dictionary<string, int> VirtualCurrency;
    }
}
