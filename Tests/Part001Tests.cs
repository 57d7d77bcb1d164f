/*
 * Checks three game scripts by sending each one message. The two link scripts pass when the store
 * address they open appears in what they print to the console. The score display passes when its
 * field b holds 5 for a score of 4567 with div 1000.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The service stand-in and the client's session are one for the test process: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Part001Tests
{
    static string Output(MonoBehaviour component, string methodName)
    {
        // Console output goes to a buffer only while the message runs and is put back in finally,
        // so a throwing script does not leave later tests writing into the buffer.
        var before = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try { component.SendMessage(methodName); }
        finally { Console.SetOut(before); }
        return output.ToString();
    }

    [Fact]
    public void GoRate_OpensThePlayStoreListingOfTheGame()
    {
        Assert.Contains("play.google.com/store/apps/details?id=com.example.ratedgame", Output(new RateAppLink(), "GoRate"));
    }

    [Fact]
    public void StoreLinks_OpenThePlayStoreAndTheAppStorePages()
    {
        var links = new StoreLinks();
        Assert.Contains("play.google.com/store/apps/details?id=com.example.othergame", Output(links, "GoUrlAnd"));
        Assert.Contains("itunes.apple.com/app/", Output(links, "GoUrliOS"));
    }

    [Fact]
    public void Score_KeepsTheDigitThatDivPicks()
    {
        var show = new scoreShow { div = 1000 };
        show.SendMessage("Score", 4567);
        Assert.Equal(5, show.b);
    }
}
