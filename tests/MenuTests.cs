/*
 * Drives the mod's menu as a player would and reads it from Host.Menu, where " > " marks the
 * selected item and "(disabled)" follows items that cannot be picked. The tests cover opening the
 * menu by hotkey or bound controller button, the relation level view and its reset, rebinding the
 * key and the button, language, input method and the premium notice. Settings are checked in the
 * INI the mod saves.
 */
using System.Windows.Forms;
using GTA;
using Xunit;

public class MenuTests
{
    [Fact]
    public void HotkeyTogglesTheLockedMenuAndTheBoundButtonDoesInControllerMode()
    {
        Play.Start();
        Play.Key(Keys.H);
        // A first start, with no INI, shows the story as locked.
        Assert.Equal("[menu] TRACEY / Franklin & Tracey Story\n > Story not Started Yet! [Locked] (disabled)\n   Settings\n   ~h~~y~Upgrade to Premium", Host.Menu);
        Play.Key(Keys.H);
        Assert.Null(Host.Menu);

        Play.After(0, 0, 0, input: "Controller");
        // In controller mode the hotkey no longer opens the menu and only the bound button does.
        // The menu is read after one frame more than Play.Button runs.
        Play.Key(Keys.H);
        Assert.Null(Host.Menu);
        Play.Button(GTA.Control.ScriptLB);
        Host.Frame();
        Assert.Contains(" > Activities", Host.Menu);
        Play.Button(GTA.Control.ScriptLB);
        Host.Frame();
        Assert.Null(Host.Menu);
    }

    [Fact]
    public void RelationLevelShowsEachStatAndTheRoundedDownAverage()
    {
        Play.After(50, 40, 31);
        Play.Choose("Relation Level");
        // Overall is (50 + 40 + 31) / 3 = 40.33, shown as 40.
        Assert.Contains(" > Trust [50%] (disabled)\n   Fun [40%] (disabled)\n   Love [31%] (disabled)\n   Overall [40%] (disabled)", Host.Menu);
    }

    [Fact]
    public void ResetZeroesAndSavesOnYAndKeepsOnN()
    {
        Play.After(50, 40, 31, jimmy: true);
        Play.Choose("Relation Level", "Reset Relationship");
        Assert.True(Play.Shown("[subtitle] ~y~Press Y to Reset and N to Cancel"));
        Play.Key(Keys.N);
        Play.Choose("Relation Level", "Reset Relationship");
        // After N, the stats and Jimmy's flag are saved as they were.
        Assert.Contains("TT=50\nFN=40\nLV=31\nJMC=100\n", Play.Ini);
        Play.Key(Keys.Y);
        Assert.True(Play.Shown("[ticker] Relationship Reset. Restart game to play intro mission."));
        // Y zeroes the stats and sets IC and JMC back to 001, the value Play.After writes for a
        // stage not done.
        Assert.Contains("IC=001\nTT=0\nFN=0\nLV=0\nJMC=001\n", Play.Ini);
    }

    [Fact]
    public void MenuKeyAndButtonAreRebound()
    {
        Play.After(0, 0, 0);
        Play.Choose("Settings", "Menu Open Button");
        // Picking the item started a binding; Escape cancels it and H stays bound.
        Play.Key(Keys.Escape);
        Assert.True(Play.Shown("[ticker] Hotkey binding cancelled."));
        Assert.Contains(" > Menu Open Button [H]", Host.Menu);
        Play.Key(Keys.Enter);
        Assert.Contains(" > Menu Open Button [Press Key...]", Host.Menu);
        Play.Key(Keys.J);
        Assert.True(Play.Shown("[ticker] Hotkey saved: J"));
        Assert.Contains("Hotkey=J\n", Play.Ini);
        // Back leaves Settings with the menu still open, so the first J closes it and the second
        // opens it again.
        Play.Key(Keys.Back);
        Play.Key(Keys.J);
        Assert.Null(Host.Menu);
        Play.Key(Keys.J);
        Assert.NotNull(Host.Menu);

        Play.After(0, 0, 0, input: "Controller");
        Play.Button(GTA.Control.ScriptLB);
        Play.Choose("Settings", "Menu Open Button");
        Play.Button(GTA.Control.WeaponWheelNext);
        // The pressed WeaponWheelNext is saved under the name ScriptRB.
        Assert.True(Play.Shown("[ticker] Saved: ScriptRB"));
        Assert.Contains("ControllerKey=ScriptRB\n", Play.Ini);
    }

    [Fact]
    public void ChosenLanguageChangesLaterTextsAndIsSaved()
    {
        Play.After(0, 0, 0);
        Play.Choose("Settings");
        Play.Key(Keys.Down);
        // From English, five presses of Left reach French, and the choice is saved at once.
        for (int i = 0; i < 5; i++) Play.Key(Keys.Left);
        Assert.Contains(" > Language < French >", Host.Menu);
        Assert.Contains("Language=French\n", Play.Ini);
        Play.Key(Keys.Back);
        Play.Choose("Activities", "Beach");
        Assert.True(Play.Shown("[ticker] Message à Tracey : "));
    }

    [Fact]
    public void ControllerInputTurnsThePromptAndTheHotkeyLabelToTheController()
    {
        Play.After(45, 45, 45, jimmy: true);
        Play.Choose("Settings", "Input Method");
        Play.Key(Keys.Right);
        Assert.Contains("   Menu Open Button [ScriptLB]", Host.Menu);
        Assert.Contains("InputMethod=Controller\n", Play.Ini);
        Play.Key(Keys.Back);
        Play.Key(Keys.Back);
        Play.AwaitInvite(22, 1000);
        Assert.True(Play.Shown("[subtitle] Press ~y~Right~w~ to accept or ~r~Left~w~ to reject"));
        // In controller mode Y no longer accepts; the pad's Right does.
        Play.Key(Keys.Y);
        Assert.False(Play.Shown("Hurry up!"));
        Play.Button(GTA.Control.ScriptPadRight);
        Assert.True(Play.Shown("[ticker] Tracey: Hurry up!"));
    }

    [Fact]
    public void MarriageShowsThePremiumNotice()
    {
        Play.After(0, 0, 0);
        Play.Choose("Relation Level", "Marriage");
        Assert.True(Play.Shown("[ticker] ~p~Upgrade to Premium Edition for this Feature"));
        Assert.True(Play.Shown("[subtitle] ~y~You are using Standard version."));
    }
}
