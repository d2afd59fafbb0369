/*
 * Plays the three date kinds from her agreeing to the end at her house. A Beach date follows
 * whichever of her demands the mod marks with a blip, a Long Drive ends when its timer runs out,
 * and a Cinema date ends at the entrance. Each test starts after the intro with every stat at 10,
 * and AssertDateEnded checks that the closing ticker's gain went equally into the saved Trust, Fun
 * and Love.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GTA;
using GTA.Math;
using Xunit;

public class DateTests
{
    /// <summary>
    /// Checked in this order, so when two demand blips are up the earlier name is taken.
    /// </summary>
    static readonly string[] Demands = { "FerrisWheel", "RollerCoaster", "JetSki", "Walk" };

    // The date's end at her house: the stats all go up by the gain the ticker names.
    static void AssertDateEnded(int before)
    {
        int mark = Play.Mark;
        Play.Go("Tracey House");
        Play.Until(() => Play.Shown("Tracey left.", mark));
        string ticker = Host.Screen.Skip(mark).First(l => l.Contains("Tracey left.\n"));
        // For a ticker holding "Tracey left.\nTrust +3\nFun +3…", the text after the first '+' is
        // "3\nFun ", and its first line gives 3.
        int gain = int.Parse(ticker.Split('+')[1].Split('\n')[0]);
        Assert.Contains("Trust +" + gain + "\nFun +" + gain + "\nLove +" + gain, ticker);
        Assert.Contains("TT=" + (before + gain) + "\nFN=" + (before + gain) + "\nLV=" + (before + gain) + "\n", Play.Ini);
    }

    [Fact]
    public void BeachDateGoesThroughHerDemandsAndRaisesEveryStatAlike()
    {
        Play.After(10, 10, 10);
        Play.Invite("Beach");
        Play.Go("Tracey House");
        Host.Enter();
        Play.Until(() => Play.Blip("Beach") != null, 1000);
        Play.Go("Beach");
        Host.Exit();
        // At most four rounds, one per demand; each round ends when that demand's blip is gone.
        for (int i = 0; i < 4 && Play.Blip("Tracey House") == null; i++)
        {
            Host.Exit();
            Play.Until(() => Demands.Any(d => Play.Blip(d) != null) || Play.Blip("Tracey House") != null, 1000);
            string demand = Demands.FirstOrDefault(d => Play.Blip(d) != null);
            if (demand == null) break;
            Play.Go(demand);
            if (demand == "JetSki") Host.Enter("seashark");
            Play.Until(() => Play.Blip(demand) == null, 200000);
        }
        AssertDateEnded(10);
    }

    [Fact]
    public void LongDriveEndsWhenItsTimerRunsOut()
    {
        Play.After(10, 10, 10);
        Play.Invite("Long Drive");
        Play.Go("Tracey House");
        Assert.False(Play.Shown("[subtitle] ~y~Get inside a Vehicle"));
        Host.Enter();
        Play.Until(() => Play.Shown("Tracey: Let's just drive for a bit."), 1000);
        // 181000 ms lets the drive timer run a little past three minutes of game time before the
        // house blip must be up.
        Play.Until(() => Play.Blip("Tracey House") != null, 181000);
        AssertDateEnded(10);
    }

    [Fact]
    public void CinemaDateEndsWithHerReview()
    {
        Play.After(10, 10, 10);
        Play.Invite("Cinema");
        Play.Go("Tracey House");
        Assert.Null(Play.Blip("Cinema"));
        Host.Enter();
        Play.Until(() => Play.Blip("Cinema") != null, 1000);
        Play.Go("Cinema");
        Assert.NotNull(Play.Blip("Cinema Entrance"));
        Host.Exit();
        Play.Go("Cinema Entrance");
        Assert.NotNull(Play.Blip("Tracey House"));
        AssertDateEnded(10);
    }
}
