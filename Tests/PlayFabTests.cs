/*
 * Drives the PlayFab components through SendMessage against the in-memory service and checks the
 * fields they fill. A login stores its session ticket for the whole process, so every call after
 * SignIn or Player acts as that player until the next login or ForgetAllCredentials. The service
 * replies before each call returns, so a component's fields can be asserted right after Send. By
 * these asserts, actCon is 1 after a success and 2 after a refusal.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using PlayFab;
using PlayFab.AuthenticationModels;
using PlayFab.ClientModels;
using UnityEngine;
using Xunit;

// Each test signs in with custom IDs and statistic names of its own, as the service's accounts last
// for the whole test process.
public class PlayFabTests
{
    /// <summary>
    /// Must equal the TitleId in title.json; a login with any other ID is refused as
    /// InvalidTitleId.
    /// </summary>
    const string TitleId = "1A2B3"; // stubs/PlayFab/title.json

    /// <summary>
    /// Sends the messages in order to the same component and returns it, so a test can set fields
    /// in the initializer, send and assert in one expression.
    /// </summary>
    static T Send<T>(T component, params string[] methodNames) where T : MonoBehaviour
    {
        foreach (var methodName in methodNames) { component.SendMessage(methodName); }
        return component;
    }

    /// <summary>
    /// Every sign-in replaces the session, so the player signed in last is the caller of every
    /// later call. With creatNew false, the login only reaches an account that already exists.
    /// </summary>
    static pfLoginWithCustomID SignIn(string customId, bool creatNew = true, string titleId = TitleId)
    {
        return Send(new pfLoginWithCustomID { pfTitleId = titleId, pfCustomId = customId, CreatNew = creatNew }, "newCustomID");
    }

    /// <summary>
    /// Signs in a new player with a display name and a value of the statistic; returns its PlayFabId.
    /// </summary>
    static string Player(string customId, string statisticName, int value)
    {
        var login = SignIn(customId);
        // Each setup step must succeed, so a broken step fails here and not in the leaderboard
        // checks that follow.
        Assert.Equal(1, Send(new pfupdateDisplayname { pfDisplayname = customId }, "updateDisplayname").actCon);
        Assert.Equal(1, Send(new pfUpdatePlayerStatistics { pfStatisticsName = statisticName, pfStatisticSent = value }, "goUpdateStatistic").actCon);
        return login.UserId;
    }

    [Fact]
    public void NewCustomID_CreatesTheAccountThenSignsInToIt()
    {
        var first = SignIn("custom-new");
        Assert.Equal(1, first.LoginedCon);
        Assert.False(string.IsNullOrEmpty(first.UserId));
        // With creatNew false, the same custom ID finds the account made by the first call, so
        // both logins give the same PlayFabId.
        Assert.Equal(first.UserId, SignIn("custom-new", creatNew: false).UserId);
    }

    [Fact]
    public void Login_IsRefusedForAnUnknownCustomIdWithoutCreatNewAndForAnotherTitle()
    {
        // The service refuses an unknown custom ID as AccountNotFound and a title ID other than
        // its own as InvalidTitleId; both end with actCon 2.
        Assert.Equal(2, SignIn("custom-unknown", creatNew: false).LoginedCon);
        Assert.Equal(2, SignIn("custom-other-title", titleId: "FFFF").LoginedCon);
    }

    [Fact]
    public void Keep_SetsTheTitleInAwakeAndSignsInAtStart()
    {
        // Clears any session left by earlier tests, so IsLoggedIn can only come from the login
        // that Start makes.
        PlayFabAuthenticationAPI.ForgetAllCredentials();
        var keep = Send(new pfLoginWithCustomIDKeep { TitleId = TitleId }, "Awake", "Start");
        Assert.Equal(TitleId, PlayFabSettings.TitleId);
        Assert.True(keep.IsLoggedIn);
        Assert.False(string.IsNullOrEmpty(keep.UserId));
    }

    [Fact]
    public void LoginWithPlayFabID_NeedsTheUsernameWithItsPassword()
    {
        // tester with tester-pass must be one of the Players in title.json. The username is looked
        // up first and the password compared after, and both failures give the same refusal.
        var login = new pfLoginWithPlayFab { pfTitleId = TitleId, pfUsername = "tester", pfPassword = "tester-pass" };
        Assert.Equal(1, Send(login, "LoginWithPlayFabID").actCon);
        login.pfPassword = "wrong";
        Assert.Equal(2, Send(login, "LoginWithPlayFabID").actCon);
        login.pfUsername = "nobody";
        Assert.Equal(2, Send(login, "LoginWithPlayFabID").actCon);
    }

    [Fact]
    public void UpdateDisplayname_NamesTheLeaderboardEntryAndRefusesAShortName()
    {
        var id = Player("name-a", "NameBoard", 5);
        var board = Send(new pfGetLeaderboard { pfStatisticsName = "NameBoard" }, "getLeaderboardPosition");
        Assert.Equal(id, board.LBID1);
        Assert.Equal("name-a", board.LBName1);
        // "ab" has two characters, below the three the service requires, so the name is refused.
        Assert.Equal(2, Send(new pfupdateDisplayname { pfDisplayname = "ab" }, "updateDisplayname").actCon);
    }

    [Fact]
    public void GoUpdateStatistic_TheLastValueSentStands()
    {
        Player("stat-a", "StatBoard", 10);
        // The second update of the same statistic overwrites 10 with 30. stat-a stays the only
        // player on StatBoard, so the second slot stays empty.
        Send(new pfUpdatePlayerStatistics { pfStatisticsName = "StatBoard", pfStatisticSent = 30 }, "goUpdateStatistic");
        var board = Send(new pfGetLeaderboard { pfStatisticsName = "StatBoard" }, "getLeaderboardPosition");
        Assert.Equal(30, board.LBScore1);
        Assert.Null(board.LBID2);
    }

    [Fact]
    public void GetLeaderboardPosition_FillsTheSlotsHighestFirstFromTheStartPosition()
    {
        // The board sorts 70, 60, 50, putting page-b at position 0, page-c at 1 and page-a at 2.
        // StartPosition 1 skips page-b, so the slots hold page-c and page-a, the third slot is
        // empty, and the ranks read 2 and 3, one more than Position.
        var ids = new[] { Player("page-a", "PageBoard", 50), Player("page-b", "PageBoard", 70), Player("page-c", "PageBoard", 60) };
        var board = Send(new pfGetLeaderboard { pfStatisticsName = "PageBoard", pfStartPosition = 1, pfLBMaxCount = 5 }, "getLeaderboardPosition");
        Assert.Equal(new[] { ids[2], ids[0], null }, new[] { board.LBID1, board.LBID2, board.LBID3 });
        Assert.Equal(new[] { 2, 3 }, new[] { board.LBRank1, board.LBRank2 });

        // resetLBRanks zeroes the ranks but keeps the IDs. Fetching again restores 2 and 3 and
        // leaves the third rank at 0, since there is no third entry.
        Send(board, "resetLBRanks");
        Assert.Equal(new[] { 0, 0 }, new[] { board.LBRank1, board.LBRank2 });
        Assert.Equal(ids[2], board.LBID1);
        Send(board, "getLeaderboardPosition");
        Assert.Equal(new[] { 2, 3, 0 }, new[] { board.LBRank1, board.LBRank2, board.LBRank3 });

        // StartPosition 3 equals the board's three entries, so the page is empty, and that still
        // counts as a success.
        var pastTheEnd = Send(new pfGetLeaderboard { pfStatisticsName = "PageBoard", pfStartPosition = 3 }, "getLeaderboardPosition");
        Assert.Equal(1, pastTheEnd.actCon);
        Assert.Empty(pastTheEnd.pfLB);
        // pfLBMaxCount 1 limits the page to the top entry.
        var oneEntry = Send(new pfGetLeaderboard { pfStatisticsName = "PageBoard", pfLBMaxCount = 1 }, "getLeaderboardPosition");
        Assert.Single(oneEntry.pfLB);
    }

    [Fact]
    public void GetLeaderboard_AroundThePlayerStaysInsideTheBoard()
    {
        var ids = new List<string>();
        // Values 10 to 50 put around-5 at position 0 down to around-1 at position 4. Each Player
        // call also leaves that player signed in.
        for (var i = 1; i <= 5; i++) { ids.Add(Player("around-" + i, "AroundBoard", i * 10)); }
        // The last player has 50, the highest: the page is the top three.
        var top = Send(new pfGetLeaderboardAroundPlayer { pfStatisticsName = "AroundBoard", pfLBMaxCount = 3 }, "getLeaderboard");
        Assert.Equal(new[] { ids[4], ids[3], ids[2] }, new[] { top.LBID1, top.LBID2, top.LBID3 });

        // around-3 is at place 2, so start = max(0, min(2 - 1, 2)) = 1, and positions 1 to 3 come
        // back as ranks 2, 3 and 4.
        SignIn("around-3");
        var middle = Send(new pfGetLeaderboardAroundPlayer { pfStatisticsName = "AroundBoard", pfLBMaxCount = 3 }, "getLeaderboard");
        Assert.Equal(new[] { 2, 3, 4 }, new[] { middle.LBRank1, middle.LBRank2, middle.LBRank3 });
        // The page is worked out for whoever is signed in when the message is sent, so the
        // component first filled for around-5 now shows around-3's page.
        Send(top, "getLeaderboard");
        Assert.Equal(new[] { ids[3], ids[2], ids[1] }, new[] { top.LBID1, top.LBID2, top.LBID3 });

        // A caller with no value counts as place 5, past the end: start = max(0, min(5 - 1, 5 -
        // 3)) = 2, which gives the bottom three.
        SignIn("around-none");
        var below = Send(new pfGetLeaderboardAroundPlayer { pfStatisticsName = "AroundBoard", pfLBMaxCount = 3 }, "getLeaderboard");
        Assert.Equal(new[] { ids[2], ids[1], ids[0] }, new[] { below.LBID1, below.LBID2, below.LBID3 });
    }

    [Fact]
    public void SetUserData_WritesThePairsThatGetUserDataReads()
    {
        SignIn("data-owner");
        var write = new pfUpdateUserData1 { ke1 = "a", da1 = "1", ke2 = "b", da2 = "2", ke3 = "c", da3 = "3", ke4 = "d", da4 = "4" };
        // pfSetUserData4 stores all four pairs. pfSetUserData1 then rewrites key a, and the later
        // reads of b, c and d still find their first values.
        Assert.Equal(1, Send(write, "pfSetUserData4").actCon);
        write.da1 = "one";
        Send(write, "pfSetUserData1");

        // Only keys a and d are asked for; the asserts expect a's value in getk1 and d's value in
        // getk2.
        var read = new pfGetUserData { pfGetKey1 = new List<string> { "a", "d" } };
        Send(read, "GetUserData");
        Assert.Equal(1, read.actCon);
        Assert.Equal(new[] { "one", "4" }, new[] { read.getk1, read.getk2 });

        // By these asserts, GetUserData2 fills only d1 and d2 and leaves d3 null until
        // GetUserData4 reads k3, which is key a.
        var set = Send(new pfGetUserDataSet { k1 = "c", k2 = "b", k3 = "a", k4 = "x" }, "setList", "GetUserData2");
        Assert.Equal(new[] { "3", "2", null }, new[] { set.d1, set.d2, set.d3 });
        Send(set, "GetUserData4");
        Assert.Equal("one", set.d3);
    }

    [Fact]
    public void GetOtherUserData_ShowsOnlyThePublicData()
    {
        var owner = SignIn("other-owner").UserId;
        // This public pair and the next pair, written with no permission and so stored as Private,
        // both belong to the same owner.
        Send(new pfUpdateUserDataPublic { ke1 = "badge", da1 = "gold", pfDataPermission = UserDataPermission.Public }, "pfSetUserDataPu1");
        Send(new pfUpdateUserData1 { ke1 = "secret", da1 = "hidden" }, "pfSetUserData1");

        SignIn("other-reader");
        // The reader is another player, so the service returns only the owner's Public pairs:
        // badge comes back and secret does not.
        var other = Send(new pfGetOtherUserData { forPlayFabId = owner, k1 = "badge", k2 = "secret" }, "GetUserData1");
        Assert.Equal(1, other.actCon);
        Assert.Equal("gold", other.d1);
        Assert.Null(other.d2);
        // An unknown PlayFabId is refused as AccountNotFound.
        Assert.Equal(2, Send(new pfGetOtherUserData { forPlayFabId = "NOSUCHPLAYER" }, "GetUserData1").actCon);
    }

    [Fact]
    public void GetTitleData_ReadsTheTitlesKeys()
    {
        SignIn("title-data");
        var data = Send(new pfGetTitleData { k1 = "maxLevel", k2 = "news" }, "GetTitleData2");
        Assert.Equal(1, data.actCon);
        // These strings must match TitleData in title.json.
        Assert.Equal(new[] { "40", "Season two starts today" }, new[] { data.d1, data.d2 });
    }

    [Fact]
    public void GetTimeUTC_KeepsSlashesAndColonInEveryCulture()
    {
        SignIn("time");
        var before = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo("fi-FI"); // time separator "."
        try
        {
            var time = Send(new pfGetTime(), "getTimeUTC");
            Assert.Equal(1, time.actCon);
            // The pattern demands a colon and slashes, so it passes only if getTime is formatted
            // with fixed separators rather than the culture's.
            Assert.Matches(@"^\d\d/\d\d/\d{4} \d\d:\d\d$", time.getTime);
            Assert.StartsWith(DateTime.UtcNow.ToString("MM'/'dd'/'yyyy"), time.getTime);
        }
        finally { CultureInfo.CurrentCulture = before; }
    }

    [Fact]
    public void GetVC_CopiesTheStartingBalances()
    {
        SignIn("currency");
        // Each account starts with a copy of title.json's currency balances, taken when the
        // account is made. By the asserts, GM gives 5 and GD 100, and XX, which is not a currency,
        // gives 0.
        var vc = Send(new pfVirtualCurrency { vc1 = "GM", vc2 = "GD", vc3 = "XX" }, "getVC");
        Assert.Equal(1, vc.actCon);
        Assert.Equal(new[] { 5, 100, 0 }, new[] { vc.ge1, vc.ge2, vc.ge3 });
    }

    [Fact]
    public void GetEntityToken_GivesThePlayersEntityForADay()
    {
        var id = SignIn("entity").UserId;
        GetEntityTokenResponse reply = null;
        // The callback has already run when GetEntityToken returns, so reply is set. With no
        // Entity in the request, the reply is the signed-in player's title_player_account.
        PlayFabAuthenticationAPI.GetEntityToken(new GetEntityTokenRequest(), r => reply = r, e => Assert.Fail(e.ToString()));
        Assert.Equal(new[] { id, "title_player_account" }, new[] { reply.Entity.Id, reply.Entity.Type });
        Assert.False(string.IsNullOrEmpty(reply.EntityToken));
        // The service sets the expiry to its own UtcNow plus one day. The bounds are read after
        // the call, so that value lies inside them.
        Assert.InRange(reply.TokenExpiration.Value, DateTime.UtcNow.AddHours(23), DateTime.UtcNow.AddDays(1));
    }

    [Fact]
    public void ForgetAllCredentials_SignsOutAndTheServiceRefusesCalls()
    {
        SignIn("signed-out");
        Assert.True(PlayFabClientAPI.IsClientLoggedIn());
        // Only the client's ticket is dropped, and the service keeps the old session. Later calls
        // carry no ticket, though, and are refused as NotAuthenticated.
        PlayFabAuthenticationAPI.ForgetAllCredentials();
        Assert.False(PlayFabClientAPI.IsClientLoggedIn());

        Assert.Equal(2, Send(new pfGetTime(), "getTimeUTC").actCon);
        Assert.Equal(2, Send(new pfUpdatePlayerStatistics { pfStatisticsName = "OutBoard" }, "goUpdateStatistic").actCon);
        PlayFabError error = null;
        PlayFabAuthenticationAPI.GetEntityToken(new GetEntityTokenRequest(), r => Assert.Fail("signed out"), e => error = e);
        Assert.NotNull(error);
    }
}
