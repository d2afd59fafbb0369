/*
 * Checks the mod's rules at their edges: how INI values are read, which pending mission a request
 * starts at each average, and when a request is refused. It also covers the hours and cooldown of
 * invites, the daily room hangout limit and the late-night excuses. Each case starts a fresh
 * scripts folder through Play.Start or Play.After. Ini builds a settings block with zero stats and
 * no mission flags.
 */
using System.Linq;
using System.Windows.Forms;
using GTA;
using Xunit;

public class RuleTests
{
    /// <summary>
    /// story is written to IC. 100 is what Play.After writes once the intro is done, and 001 leaves
    /// the intro to play.
    /// </summary>
    static string[] Ini(string hotkey = "H", string language = "English", string input = "Keyboard", string controllerKey = "ScriptLB", string story = "100") =>
        new[] { "Hotkey=" + hotkey, "Language=" + language, "InputMethod=" + input, "ControllerKey=" + controllerKey, "MT=100", "IC=" + story, "TT=0", "FN=0", "LV=0" };

    [Fact]
    public void IniIsReadAsTheModSavesIt()
    {
        Play.Start(Ini(hotkey: "j"));
        Play.Key(Keys.J);
        Assert.NotNull(Host.Menu);

        // A key name that is not a key leaves the menu on H.
        Play.Start(Ini(hotkey: "Foo"));
        Play.Key(Keys.H);
        Assert.NotNull(Host.Menu);

        // Only 001 brings up the intro's blip; TRUE does not.
        Play.Start(Ini(story: "TRUE"));
        Assert.Null(Play.Blip("Someone Needs Help"));
        Play.Start(Ini(story: "001"));
        Assert.NotNull(Play.Blip("Someone Needs Help"));

        // WeaponWheelPrev is read as ScriptLB, so the ScriptLB button opens the menu and the label
        // shows ScriptLB.
        Play.Start(Ini(input: "Controller", controllerKey: "WeaponWheelPrev"));
        Play.Button(GTA.Control.ScriptLB);
        Host.Frame();
        Play.Choose("Settings");
        Assert.Contains("Menu Open Button [ScriptLB]", Host.Menu);

        // A lower-case french is not taken, so the text stays English.
        Play.Start(Ini(language: "french"));
        Play.Choose("Activities", "Beach");
        Assert.True(Play.Shown("[ticker] Message to Tracey: "));
    }

    /// <summary>
    /// Each mission starts at its average once the ones before are done: Jimmy at 30, Amanda at 60,
    /// Michael at 90. One below, such as 29, gets the normal message.
    /// </summary>
    [Theory]
    [InlineData(29, false, false, "[ticker] Message to Tracey: ")]
    [InlineData(95, false, false, "[ticker] Tracey is not replying...")]
    [InlineData(59, true, false, "[ticker] Message to Tracey: ")]
    [InlineData(95, true, false, "[ticker] Message from Tracey: Franklin. It's Amanda.")]
    [InlineData(89, true, true, "[ticker] Message to Tracey: ")]
    [InlineData(90, true, true, "[ticker] Message from Tracey: Franklin! Help!")]
    public void RequestTriggersTheFirstPendingMissionWhoseAverageIsReached(int average, bool jimmy, bool amanda, string first)
    {
        Play.After(average, average, average, jimmy, amanda);
        int mark = Play.Mark;
        Play.Choose("Activities", "Cinema");
        Assert.StartsWith(first, Host.Screen.Skip(mark).First(l => l.StartsWith("[ticker]")));
    }

    [Fact]
    public void RequestIsRefusedWhileANightVisitOrAnotherPlanIsOn()
    {
        Play.After(10, 10, 10);
        Play.Choose("Activities", "Cinema");
        Play.Choose("Activities", "Beach");
        Assert.True(Play.Shown("[ticker] You already have an active plan!"));

        Play.After(45, 45, 45, jimmy: true);
        Play.AwaitInvite(22, 1000);
        Play.Key(Keys.Y);
        Play.Choose("Activities", "Beach");
        Assert.True(Play.Shown("[ticker] You are busy with a request from Tracey!"));
    }

    [Fact]
    public void NightVisitInviteComesFromTenPmAfterItsCooldownAndAcrossTheMonthEnd()
    {
        Play.After(45, 45, 45, jimmy: true);
        // At 21:59:30 no invite comes; at 22:00:30 it does, and it is turned down with N.
        Host.SetClock(21, 59, 30);
        Host.Run(100);
        Assert.False(Play.Shown("Message From Tracey"));
        Host.SetClock(22, 0, 30);
        Host.Run(300);
        Play.Key(Keys.N);
        Assert.True(Play.Shown("[ticker] Tracey: Fine. Whatever."));
        int mark = Play.Mark;
        // At 22:00:31 she does not ask again, while a clock set back to 22:00:01 brings her
        // message anew.
        Host.SetClock(22, 0, 31);
        Host.Run(300);
        Assert.False(Play.Shown("Message From Tracey", mark));
        Host.SetClock(22, 0, 1);
        Host.Run(300);
        Assert.True(Play.Shown("[ticker] Message From Tracey: ", mark));
    }

    [Fact]
    public void NoDayInviteOutsideEightToTwenty()
    {
        Play.After(10, 10, 10);
        // Starting from 21:00, set by Play.Restart, 600000 ms of frames pass without a day invite.
        Host.Run(600000);
        Assert.False(Play.Shown("Message From Tracey"));
    }

    [Theory]
    [InlineData(55, 4)]
    [InlineData(70, 5)]
    [InlineData(85, 6)]
    public void RoomHangoutDailyLimitFollowsTheAverage(int average, int asked)
    {
        Play.After(average, average, average, true, true, true);
        for (int i = 0; i < asked; i++)
        {
            Play.Choose("Activities", "Room Hangout");
            Host.Run(10100);
            // Dying calls the agreed visit off, so the next ask is not refused as busy.
            if (Play.Blip("Tracey's House") != null) { Host.Die(); Host.Run(200); }
        }
        Assert.False(Play.Shown("Relationship Decreased"));
        Play.Choose("Activities", "Room Hangout");
        Host.Run(10100);
        // One ask past the limit costs 2 from each stat below an average of 80, and brings no
        // scold from 80 up.
        Assert.Equal(average < 80, Play.Shown("[ticker] Relationship Decreased: Trust -2, Fun -2, Love -2"));
    }

    [Theory]
    [InlineData(false, 12, true)]
    [InlineData(true, 4, false)]
    public void MichaelsLinesArePooledUntilHisMissionIsDone(bool michaelDone, int asked, bool pooled)
    {
        Play.After(10, 10, 10, michaelDone, michaelDone, michaelDone);
        Host.SetClock(23, 0);
        for (int i = 0; i < asked; i++)
        {
            Play.Choose("Activities", "Beach");
            Host.Run(10100);
        }
        // Each ask gets exactly one reply. The line about her dad with a bat shows among twelve
        // asks only while Michael's mission is open, and four asks once it is done never show it.
        Assert.Equal(asked, Play.Count("[ticker] Tracey: "));
        Assert.Equal(pooled, Play.Shown("[ticker] Tracey: My dad is walking around with a bat. Bad time!"));
        Assert.True(Play.Shown("[ticker] Tracey: Franklin, are you drunk? It's late! Go sleep lol."));
    }
}
