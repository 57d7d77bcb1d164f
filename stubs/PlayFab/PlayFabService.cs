// Stand-in for the PlayFab service, a game's server and sign-in service that is not rebuilt here: one
// title, held in memory for the life of the process, set up from title.json beside the build output.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using PlayFab.AuthenticationModels;
using PlayFab.ClientModels;
using PlayFab.SharedModels;

namespace PlayFab.Internal
{
    internal static class PlayFabService
    {
#pragma warning disable 649 // the fields that only title.json fills
        class Account
        {
            public string Username;
            public string Password;
            public string PlayFabId;
            public string DisplayName;
            public Dictionary<string, int> Statistics = new Dictionary<string, int>();
            public Dictionary<string, UserDataRecord> Data = new Dictionary<string, UserDataRecord>();
            public Dictionary<string, int> VirtualCurrency;
        }

        /// <summary>
        /// title.json: the title, its username and password players, its title data and the initial
        /// balance of each virtual currency.
        /// </summary>
        class Title
        {
            public string TitleId;
            public List<Account> Players;
            public Dictionary<string, string> TitleData;
            public Dictionary<string, int> VirtualCurrency;
        }
#pragma warning restore 649

        static readonly Title title;
        // In the order they were made, which keeps that order among equal statistic values.
        static readonly List<Account> accounts = new List<Account>();
        static readonly Dictionary<string, Account> customIds = new Dictionary<string, Account>();
        static readonly Dictionary<string, Account> sessions = new Dictionary<string, Account>();

        static PlayFabService()
        {
            var json = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "title.json"));
            title = JsonSerializer.Deserialize<Title>(json, new JsonSerializerOptions { IncludeFields = true });
            foreach (var player in title.Players) { Open(player); }
        }

        /// <summary>
        /// Answers one call with its result, or with a PlayFabError when it is refused.
        /// </summary>
        public static object Call(string apiEndpoint, PlayFabRequestCommon request, string sessionTicket)
        {
            if (apiEndpoint == "/Client/LoginWithCustomID") { return LoginWithCustomID((LoginWithCustomIDRequest)request); }
            if (apiEndpoint == "/Client/LoginWithPlayFab") { return LoginWithPlayFab((LoginWithPlayFabRequest)request); }

            Account caller;
            if (sessionTicket == null || !sessions.TryGetValue(sessionTicket, out caller))
            {
                return Error("NotAuthenticated", "This call needs a signed-in player.");
            }
            switch (apiEndpoint)
            {
                case "/Client/UpdateUserTitleDisplayName": return UpdateUserTitleDisplayName(caller, (UpdateUserTitleDisplayNameRequest)request);
                case "/Client/UpdatePlayerStatistics": return UpdatePlayerStatistics(caller, (UpdatePlayerStatisticsRequest)request);
                case "/Client/GetLeaderboard": return GetLeaderboard((GetLeaderboardRequest)request);
                case "/Client/GetLeaderboardAroundPlayer": return GetLeaderboardAroundPlayer(caller, (GetLeaderboardAroundPlayerRequest)request);
                case "/Client/UpdateUserData": return UpdateUserData(caller, (UpdateUserDataRequest)request);
                case "/Client/GetUserData": return GetUserData(caller, (GetUserDataRequest)request);
                case "/Client/GetTitleData": return GetTitleData((GetTitleDataRequest)request);
                case "/Client/GetTime": return new GetTimeResult { Time = DateTime.UtcNow };
                case "/Client/GetUserInventory": return new GetUserInventoryResult { VirtualCurrency = new Dictionary<string, int>(caller.VirtualCurrency) };
                case "/Authentication/GetEntityToken": return GetEntityToken(caller, (GetEntityTokenRequest)request);
            }
            return Error("APINotFound", apiEndpoint + " is not a call of this service.");
        }

        static PlayFabError Error(string error, string errorMessage)
        {
            return new PlayFabError { Error = error, ErrorMessage = errorMessage };
        }

        static Account Open(Account account)
        {
            account.PlayFabId = NewToken().Substring(0, 16).ToUpperInvariant();
            account.VirtualCurrency = new Dictionary<string, int>(title.VirtualCurrency);
            accounts.Add(account);
            return account;
        }

        static string NewToken()
        {
            return Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// The request's title, else PlayFabSettings.TitleId, must be this title.
        /// </summary>
        static bool IsTitle(string titleId)
        {
            return (string.IsNullOrEmpty(titleId) ? PlayFabSettings.TitleId : titleId) == title.TitleId;
        }

        static LoginResult SignIn(Account account)
        {
            var ticket = NewToken();
            sessions[ticket] = account;
            return new LoginResult { PlayFabId = account.PlayFabId, SessionTicket = ticket };
        }

        static object LoginWithCustomID(LoginWithCustomIDRequest request)
        {
            if (!IsTitle(request.TitleId)) { return Error("InvalidTitleId", "This is not the title's ID."); }
            Account account;
            if (!customIds.TryGetValue(request.CustomId, out account))
            {
                if (request.CreateAccount != true) { return Error("AccountNotFound", "No account has this custom ID."); }
                account = customIds[request.CustomId] = Open(new Account());
            }
            return SignIn(account);
        }

        static object LoginWithPlayFab(LoginWithPlayFabRequest request)
        {
            if (!IsTitle(request.TitleId)) { return Error("InvalidTitleId", "This is not the title's ID."); }
            var account = title.Players.Find(p => p.Username == request.Username);
            if (account == null || account.Password != request.Password)
            {
                return Error("InvalidUsernameOrPassword", "The username or the password is wrong.");
            }
            return SignIn(account);
        }

        static object UpdateUserTitleDisplayName(Account caller, UpdateUserTitleDisplayNameRequest request)
        {
            var name = request.DisplayName ?? "";
            // Only the length is checked here. The service also refuses a display name that
            // another player of the title already uses.
            if (name.Length < 3 || name.Length > 25) { return Error("InvalidParams", "A display name has 3 to 25 characters."); }
            caller.DisplayName = name;
            return new UpdateUserTitleDisplayNameResult();
        }

        static object UpdatePlayerStatistics(Account caller, UpdatePlayerStatisticsRequest request)
        {
            // Each value replaces the stored one, whereas the service can be set to aggregate a
            // statistic by keeping the highest, the lowest or a sum.
            foreach (var update in request.Statistics) { caller.Statistics[update.StatisticName] = update.Value; }
            return new UpdatePlayerStatisticsResult();
        }

        /// <summary>
        /// The players that have a value of the statistic, highest first, Position counting from 0.
        /// </summary>
        static List<PlayerLeaderboardEntry> Board(string statisticName)
        {
            return accounts.Where(a => a.Statistics.ContainsKey(statisticName))
                .OrderByDescending(a => a.Statistics[statisticName])
                .Select((a, i) => new PlayerLeaderboardEntry { PlayFabId = a.PlayFabId, DisplayName = a.DisplayName, StatValue = a.Statistics[statisticName], Position = i })
                .ToList();
        }

        static object GetLeaderboard(GetLeaderboardRequest request)
        {
            // The count is taken as given, with no upper limit, here and in
            // GetLeaderboardAroundPlayer. The service returns at most 100 entries per call on both
            // leaderboard calls.
            return new GetLeaderboardResult { Leaderboard = Board(request.StatisticName).Skip(request.StartPosition).Take(request.MaxResultsCount).ToList() };
        }

        static object GetLeaderboardAroundPlayer(Account caller, GetLeaderboardAroundPlayerRequest request)
        {
            var board = Board(request.StatisticName);
            // A caller with no value yet counts as below the last.
            var place = board.FindIndex(e => e.PlayFabId == caller.PlayFabId);
            if (place < 0) { place = board.Count; }
            var start = Math.Max(0, Math.Min(place - request.MaxResultsCount / 2, board.Count - request.MaxResultsCount));
            return new GetLeaderboardAroundPlayerResult { Leaderboard = board.Skip(start).Take(request.MaxResultsCount).ToList() };
        }

        static object UpdateUserData(Account caller, UpdateUserDataRequest request)
        {
            foreach (var pair in request.Data)
            {
                caller.Data[pair.Key] = new UserDataRecord { Value = pair.Value, Permission = request.Permission ?? UserDataPermission.Private };
            }
            return new UpdateUserDataResult();
        }

        /// <summary>
        /// Another player's data shows its Public pairs only.
        /// </summary>
        static object GetUserData(Account caller, GetUserDataRequest request)
        {
            var owner = string.IsNullOrEmpty(request.PlayFabId) ? caller : accounts.Find(a => a.PlayFabId == request.PlayFabId);
            if (owner == null) { return Error("AccountNotFound", "No player has this PlayFabId."); }
            return new GetUserDataResult
            {
                Data = owner.Data.Where(d => (owner == caller || d.Value.Permission == UserDataPermission.Public) && Wanted(request.Keys, d.Key))
                    .ToDictionary(d => d.Key, d => d.Value)
            };
        }

        /// <summary>
        /// Without keys, every key is wanted.
        /// </summary>
        static bool Wanted(List<string> keys, string key)
        {
            return keys == null || keys.Count == 0 || keys.Contains(key);
        }

        static object GetTitleData(GetTitleDataRequest request)
        {
            return new GetTitleDataResult { Data = title.TitleData.Where(d => Wanted(request.Keys, d.Key)).ToDictionary(d => d.Key, d => d.Value) };
        }

        static object GetEntityToken(Account caller, GetEntityTokenRequest request)
        {
            return new GetEntityTokenResponse
            {
                Entity = request.Entity ?? new EntityKey { Id = caller.PlayFabId, Type = "title_player_account" },
                EntityToken = NewToken(),
                TokenExpiration = DateTime.UtcNow.AddDays(1)
            };
        }
    }
}
