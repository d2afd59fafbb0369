// Drives the mod as the script host does, in a fresh stand-in world and a fresh scripts/ folder, and
// reads what a player could see: the screen, the blips, the world and the INI.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GTA;
using GTA.Math;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
    public static string IniPath => Path.Combine("scripts", "FranklinTraceyStory.ini");

    // A first start, or a start over the given INI lines.
    public static FranklinTraceyStory Start(params string[] iniLines)
    {
        string dir = Path.Combine(Path.GetTempPath(), "fts-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(dir, "scripts"));
        Environment.CurrentDirectory = dir;
        if (iniLines.Length > 0) File.WriteAllLines(IniPath, iniLines);
        return Restart();
    }

    // The next start, over the INI the last one left.
    public static FranklinTraceyStory Restart()
    {
        Host.NewWorld();
        // Past the hours of her day invites and before those of her night visits, so that none
        // comes unasked; her dates are still open.
        Host.SetClock(21, 0);
        FranklinTraceyStory mod = new FranklinTraceyStory();
        Host.Frame();
        return mod;
    }

    // A start after the intro, with the given stats and mission flags.
    public static FranklinTraceyStory After(int trust, int fun, int love, bool jimmy = false, bool amanda = false, bool michael = false, string language = "English", string input = "Keyboard") =>
        Start("Hotkey=H", "Language=" + language, "InputMethod=" + input, "ControllerKey=ScriptLB", "MT=100", "IC=100",
            "TT=" + trust, "FN=" + fun, "LV=" + love, "JMC=" + Flag(jimmy), "AMC=" + Flag(amanda), "MMC=" + Flag(michael));

    static string Flag(bool done) => done ? "100" : "001";

    public static string Ini => File.ReadAllText(IniPath);

    public static void Key(Keys key) { Host.Press(key); Host.Frame(); }
    public static void Button(GTA.Control control) { Host.Press(control); Host.Frame(); }

    public static int Mark => Host.Screen.Count;
    public static bool Shown(string text, int since = 0) => Host.Screen.Skip(since).Any(l => l.Contains(text));
    public static int Count(string text, int since = 0) => Host.Screen.Skip(since).Count(l => l.Contains(text));

    public static Blip Blip(string name) => Host.Blips.LastOrDefault(b => b.Name == name);

    public static void Go(string blip)
    {
        Assert.True(Host.Goto(blip), "no blip " + blip);
        Host.Run(300);
    }

    // Moves the player, then runs the frames that the arrival sets off.
    public static void Go(Vector3 position) { Host.Goto(position); Host.Run(300); }

    // Lets the clock run from the hour given until Tracey's message comes, for at most ms of game time.
    public static void AwaitInvite(int hour, int ms)
    {
        Host.SetClock(hour, 0);
        Until(() => Shown("[ticker] Message From Tracey: "), ms);
    }

    // Frames until the condition holds, for at most ms of game time.
    public static void Until(Func<bool> condition, int ms = 60000)
    {
        for (int t = 0; t < ms && !condition(); t += 100) Host.Frame();
        Assert.True(condition());
    }

    // Opens the main menu if it is closed, then moves down to each item in turn and picks it.
    public static void Choose(params string[] items)
    {
        if (Host.Menu == null) Key(System.Windows.Forms.Keys.H);
        foreach (string item in items)
        {
            for (int i = 0; i < 20 && !Selected.Contains(item); i++) Key(System.Windows.Forms.Keys.Down);
            Key(System.Windows.Forms.Keys.Enter);
        }
    }

    public static string Selected => Host.Menu.Split('\n').First(l => l.StartsWith(" > "));

    // Asks Tracey until she agrees: about one reply in three is an excuse.
    public static void Invite(string activity)
    {
        for (int i = 0; i < 20 && Blip("Tracey House") == null; i++)
        {
            Choose("Activities", activity);
            Host.Run(10100);
        }
        Assert.NotNull(Blip("Tracey House"));
    }

    public static Ped PedOf(string model) => World.GetAllPeds().LastOrDefault(p => p.Model.Hash == new Model(model).Hash);
}
