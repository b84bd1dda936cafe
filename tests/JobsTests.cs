/*
 * Each test types commands into a fresh Player and checks the line returned for its last command.
 * The constructor resets the scripts' static purse, bets and multiplier. The Player field is built
 * before that body runs, so only the menu's first frame runs with the previous test's values.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

// Each test plays lines through the console player, as a user would. The scripts keep the purse, the bets and
// the multiplier in static fields, so all tests stay in this one class, which xunit runs one at a time.
public class JobsTests
{
    readonly Player player = new Player();

    public JobsTests()
    {
        // A purse of 5 and a crash value of 0.99 give the expected "X 0.99 | bet = 0 | $5" start.
        addingtobet.money = 5;
        addingtobet.betammount = 0;
        roulettedisplays.betammount = 0;
        goingup.crash = 0.99f;
        goingup.addval = 0;
    }

    /// <summary>
    /// Only the last command's line is returned; earlier ones only move the game on.
    /// </summary>
    string Play(params string[] lines)
    {
        var shown = "";
        foreach (var line in lines)
            shown = player.Type(line);
        return shown;
    }

    [Fact]
    public void CrashBetButtonsMoveMoneyBetweenPurseAndBet()
    {
        Play("opencrash");
        // With $5: plusfive gives bet 5 and $0, minusone gives 4 and $1, half gives 2 and $3, and
        // clear returns everything.
        Assert.EndsWith("bet = 5 | $0", Play("plusfive"));
        Assert.EndsWith("bet = 4 | $1", Play("minusone"));
        Assert.EndsWith("bet = 2 | $3", Play("half"));
        Assert.EndsWith("bet = 0 | $5", Play("clear"));
    }

    [Fact]
    public void CrashBetButtonsRefuseWhenPurseOrBetIsShort()
    {
        // A button is refused when the purse or bet can't cover it, and both values stay the same.
        Assert.EndsWith("bet = 0 | $5", Play("opencrash", "plusten", "minusone"));
        Assert.EndsWith("bet = 5 | $0", Play("plusfive", "plusone", "minusten"));
    }

    [Fact]
    public void CrashRoundPaysBetTimesMultiplierOnCashOut()
    {
        // A wait of 1 second runs 50 frames, and the multiplier stays at 0.99 until a bet is
        // placed.
        Assert.Equal("SampleScene: X 0.99 | bet = 5 | $0", Play("opencrash", "plusfive", "wait 1"));
        Assert.Contains("| cashingoutbutton | betprotect |", Play("placebet"));
        var started = goingup.crash;
        // This is 10 frames of a running round.
        Play("wait 0.2");
        var multiplier = goingup.crash;
        Assert.True(multiplier > started && started >= 1);
        // The payout string is built from the float, so the display must format 5 × multiplier the
        // same way.
        Assert.EndsWith("bet = 0 | $" + 5 * multiplier, Play("cashingout"));
    }

    [Fact]
    public void CrashLosesTheBetUntilReset()
    {
        addingtobet.money = 10;
        Play("opencrash", "plusfive", "placebet");
        // The test expects one frame after this to end the round, return the value to 0.99 and
        // lose the bet.
        goingup.crash = 1000f;
        var line = Play("wait 0.02");
        Assert.Equal(0.99f, goingup.crash);
        Assert.Contains("| crashedbutton | crashed | betprotect |", line);
        Assert.DoesNotContain("cashingoutbutton", line);
        Assert.Equal(0f, addingtobet.betammount);
        // Until restetgame, plusone leaves the bet at zero.
        Play("plusone");
        Assert.Equal(0f, addingtobet.betammount);
        Assert.Equal(4f, addingtobet.money);
        Assert.Equal("SampleScene: X 0.99 | bet = 0 | $4", Play("restetgame"));
        Assert.EndsWith("bet = 1 | $3", Play("plusone"));
    }

    [Fact]
    public void RoulettePickBetSpinAndCollect()
    {
        Play("openroulette", "selectRed", "plusfive");
        // This is set after picking and before placebet, and the test expects the spin to land on
        // it.
        player.scripts.OfType<roulettedisplays>().Single().numberlandedon = 30;
        Assert.Equal("roulette: $0 | bet = 5 | betprotect | redpicked | spin", Play("placebet"));
        // A wait of 5 seconds is 250 frames, long enough for the spin to finish and show the
        // collect button.
        Assert.Equal("roulette: $0 | bet = 5 | betprotect | collectmoney | red | redpicked", Play("wait 5"));
        Assert.Equal("roulette: $10 | bet = 0 | redpicked", Play("collect"));
    }

    [Fact]
    public void RoulettePickShowsOnlyItsMarker()
    {
        // Each pick replaces the previous marker.
        Assert.Equal("roulette: $5 | bet = 0 | greenpicked", Play("openroulette", "selectRed", "selectblack", "selectgreen"));
    }

    [Theory]
    [InlineData(10, "selectblack", 10)]
    [InlineData(20, "selectgreen", 70)]
    [InlineData(30, "selectblack", 0)]
    public void RouletteCollectPaysByColour(int landed, string pick, float money)
    {
        Play("openroulette", pick, "plusfive");
        player.scripts.OfType<roulettedisplays>().Single().numberlandedon = landed;
        // Substring(6) removes "select", so "selectgreen" gives the marker "greenpicked". Per the
        // data, 20 pays 14 × 5 = 70.
        Assert.EndsWith("$" + money + " | bet = 0 | " + pick.Substring(6) + "picked", Play("placebet", "wait 5", "collect"));
    }

    [Fact]
    public void RouletteSpinLandsOnExactlyOneColour()
    {
        Play("openroulette");
        for (var spin = 0; spin < 100; spin++)
        {
            // The spin must leave exactly one colour among the shown names.
            Assert.Single(Play("placebet", "wait 5").Split(" | ").Intersect(new[] { "black", "red", "green" }));
            Play("collect");
        }
    }

    [Fact]
    public void RouletteGivesRedAsManyNumbersAsBlack()
    {
        Play("openroulette");
        var roulette = player.scripts.OfType<roulettedisplays>().Single();
        var landed = new HashSet<float>();
        for (var spin = 0; spin < 1000; spin++)
        {
            Play("collect");
            landed.Add(roulette.numberlandedon);
        }
        // 20 is left out of both counts, so this checks that the distinct numbers seen below it
        // and above it are equal in number.
        Assert.Equal(landed.Count(number => number <= 19), landed.Count(number => number >= 21));
    }

    [Fact]
    public void MenuMovesBetweenScenesKeepingThePurse()
    {
        Assert.Equal("SampleScene: X 0.99 | bet = 1 | $4", Play("opencrash", "plusone"));
        Assert.Equal("mainmenu:", Play("openmenu"));
        // The purse carries over between scenes, but the crash bet of 1 does not appear as the
        // roulette bet.
        Assert.Equal("roulette: $4 | bet = 0", Play("openroulette"));
        // The roulette bet itself carries over when leaving and reopening the scene.
        Assert.Equal("roulette: $3 | bet = 1", Play("plusone", "openmenu", "openroulette"));
    }
}
