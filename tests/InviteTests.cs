/*
 * Tests Tracey's invitations: room hangouts asked from the menu, her day invites from 8:00, and
 * night visits from 22:00 in which Franklin sneaks into her house and out again. Stats are set
 * through Play.After and checked in the saved INI. A scold or an escape lowers all three stats,
 * and a visit without being seen raises them.
 */
using System.Windows.Forms;
using GTA;
using GTA.Math;
using Xunit;

public class InviteTests
{
    /// <summary>
    /// Reaching this point inside the house is what the Exit blip is awaited after.
    /// </summary>
    static readonly Vector3 TraceysBed = new Vector3(-801.8619f, 173.2966f, 76.7296f);

    // Asks for a room hangout; when she agrees, dying calls the night visit off again.
    static void AskForRoomHangout()
    {
        Play.Choose("Activities", "Room Hangout");
        Host.Run(10100);
        if (Play.Blip("Tracey's House") == null) return;
        // Without this, the next ask in the same test would find the night visit still on and be
        // refused.
        Host.Die();
        Host.Run(200);
    }

    [Fact]
    public void RoomHangoutScoldsBelowFortyAndPastTheDailyLimitElseStartsANightVisit()
    {
        Play.After(20, 20, 20);
        AskForRoomHangout();
        // Below 40 each stat loses 5, so 20 becomes 15.
        Assert.True(Play.Shown("[ticker] Relationship Decreased: Trust -5, Fun -5, Love -5"));
        Assert.Contains("TT=15\nFN=15\nLV=15\n", Play.Ini);

        Play.After(45, 45, 45, jimmy: true);
        AskForRoomHangout();
        AskForRoomHangout();
        Assert.False(Play.Shown("Relationship Decreased"));
        // At 45 the first two asks pass and the third is past the daily limit, so each stat loses
        // 2: 45 becomes 43.
        AskForRoomHangout();
        Assert.True(Play.Shown("[ticker] Relationship Decreased: Trust -2, Fun -2, Love -2"));
        Assert.Contains("TT=43\nFN=43\nLV=43\n", Play.Ini);

        Play.After(85, 85, 85, true, true, true);
        // She can answer with an excuse, so asking repeats until her house blip shows, at most 20
        // times.
        for (int i = 0; i < 20 && Play.Blip("Tracey's House") == null; i++)
        {
            Play.Choose("Activities", "Room Hangout");
            Host.Run(10100);
        }
        Assert.NotNull(Play.Blip("Tracey's House"));
    }

    [Fact]
    public void RandomDayInviteIsTakenWithYAndTurnedDownWithNForTheDay()
    {
        Play.After(10, 10, 10);
        Play.AwaitInvite(8, 1500000);
        Play.Key(Keys.Y);
        Assert.True(Play.Shown("[ticker] Franklin: Okay, I'm coming."));
        Assert.NotNull(Play.Blip("Tracey House"));

        Play.After(10, 10, 10);
        Play.AwaitInvite(8, 1500000);
        Play.Key(Keys.N);
        Assert.True(Play.Shown("[ticker] Franklin: Not right now."));
        Assert.Null(Play.Blip("Tracey House"));
        int mark = Play.Mark;
        Host.SetClock(8, 0);
        Host.Run(600000);
        // The mark keeps lines from before the refusal out, so this shows that no message comes
        // from 8:00 onward once she was turned down.
        Assert.False(Play.Shown("Message From Tracey", mark));
    }

    // A night visit invite at 22:00, taken, up to the moment Franklin is inside her house.
    static void SneakIn(bool crouched, int stats = 45, bool michael = false)
    {
        Play.After(stats, stats, stats, jimmy: true, amanda: michael, michael: michael);
        Play.AwaitInvite(22, 1000);
        Play.Key(Keys.Y);
        Assert.True(Play.Shown("[ticker] Tracey: Hurry up!"));
        if (crouched) Host.Crouch();
        Play.Go("Tracey's House");
        Play.Go("Tracey's House");
    }

    // In and out by the door, with a stop at her bed.
    static void SneakOut()
    {
        Play.Go(TraceysBed);
        Play.Until(() => Play.Blip("Exit") != null, 5000);
        Play.Go("Exit");
        Play.Go("Escape");
    }

    [Fact]
    public void CrouchedNightVisitInAndOutRaisesTheStats()
    {
        SneakIn(true);
        SneakOut();
        Assert.False(Play.Shown("Stay in Stealth"));
        Assert.True(Play.Shown("[ticker] Sneaked Out Successfully.\nTrust +"));
        // Starting from 45, each stat must end at 48, 49 or 50, and the backreference makes all
        // three the same.
        Assert.Matches("TT=(4[89]|50)\nFN=\\1\nLV=\\1\n", Play.Ini);
    }

    [Fact]
    public void StatsStopAtOneHundred()
    {
        SneakIn(false, 98, michael: true);
        SneakOut();
        // 98 plus the visit's gain is held at 100.
        Assert.Contains("TT=100\nFN=100\nLV=100\n", Play.Ini);
    }

    [Fact]
    public void StandingNightVisitBringsMichaelAfterThreeWarningsAndEscapingCostsTwo()
    {
        SneakIn(false);
        Play.Until(() => Play.Shown("[ticker] Michael saw you!"), 10000);
        Assert.Equal(3, Play.Count("[ticker] ~r~Stay in Stealth!"));
        Assert.NotNull(Play.PedOf("player_zero"));
        Play.Go("Escape");
        Play.Go("Escape");
        Assert.True(Play.Shown("[ticker] Escaped."));
        // Escaping costs 2 from each stat: 45 becomes 43.
        Assert.Contains("TT=43\nFN=43\nLV=43\n", Play.Ini);
    }
}
