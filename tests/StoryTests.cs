/*
 * Drives the story through frames, key and button presses and blip visits, then asserts on ticker
 * messages, blips, peds, menu text and settings text. Each test begins from Play.Start, Play.After
 * or Play.Restart, and each later step depends on the state left by the steps before it, so steps
 * run in the written order. Host.Frame calls sit between an event and the checks that depend on
 * it.
 */
using System.Linq;
using GTA;
using Xunit;

public class StoryTests
{
    [Fact]
    public void IntroRescueEndsAtHerHouseAndUnlocksTheMenu()
    {
        Play.Start();
        Play.Go("Someone Needs Help");
        Assert.True(Play.Shown("[ticker] Tracey: Thanks a lot, Franklin."));
        Assert.Null(Play.Blip("Someone Needs Help"));
        Host.Enter();
        Host.Frame();
        Play.Go("Tracey House");
        Assert.True(Play.Shown("[ticker] Tracey: Thanks... Really. I'd like to meet you again."));
        Assert.True(Play.Shown("[ticker] Menu started. Press H to open."));
        // The settings text now holds IC=100 where the first start wrote IC=001.
        Assert.Contains("IC=100\n", Play.Ini);
        Assert.Null(Play.PedOf("ig_tracydisanto"));
        // H is the default hotkey; the menu opens with the cursor on Activities.
        Play.Key(System.Windows.Forms.Keys.H);
        Assert.Contains(" > Activities\n   Relation Level\n", Host.Menu);
    }

    [Fact]
    public void DeathInTheIntroAnActivityOrAMissionFailsItAndCleansUp()
    {
        Play.Start();
        Play.Go("Someone Needs Help");
        Host.Die();
        Host.Frame();
        // Failure text differs: the intro and activities say "You died.", while the invited date
        // says "You died or were busted."
        Assert.True(Play.Shown("[ticker] Mission Failed: You died."));
        Assert.NotNull(Play.Blip("Someone Needs Help"));
        Assert.Null(Play.PedOf("ig_tracydisanto"));
        // The first frame after death removes the intro ped but keeps the rescue blip; only this
        // second frame brings a new ig_tracydisanto ped back.
        Host.Frame();
        Assert.NotNull(Play.PedOf("ig_tracydisanto"));

        Play.After(0, 0, 0);
        Play.Invite("Cinema");
        Play.Go("Tracey House");
        Host.Die();
        Host.Frame();
        Assert.True(Play.Shown("[ticker] Mission Failed: You died or were busted."));
        Assert.Null(Play.Blip("Tracey House"));
        Assert.Null(Play.PedOf("ig_tracydisanto"));

        // Waits for the Jimmy blip with a limit of 1000 so the death happens once the activity has
        // started.
        Play.After(30, 30, 30);
        Play.Choose("Activities", "Beach");
        Play.Until(() => Play.Blip("Jimmy") != null, 1000);
        Host.Die();
        Host.Frame();
        Assert.True(Play.Shown("[ticker] Mission Failed: You died."));
        Assert.Null(Play.Blip("Jimmy"));
        Assert.Null(Play.PedOf("ig_jimmydisanto"));
    }

    [Fact]
    public void UnloadRemovesEveryPedVehicleAndBlipTheModMade()
    {
        Play.After(30, 30, 30);
        Play.Choose("Activities", "Beach");
        Play.Until(() => Play.Blip("Jimmy") != null, 1000);
        // The car is taken before unloading so its existence can be checked afterwards.
        Vehicle jimmysCar = Play.PedOf("ig_jimmydisanto").CurrentVehicle;
        Host.Unload();
        Assert.False(jimmysCar.Exists());
        // Only the player ped may remain in the world.
        Assert.Equal(new[] { Host.Player }, World.GetAllPeds());
        Assert.Empty(Host.Blips);

        Play.Start();
        Play.Go("Someone Needs Help");
        Vehicle rescueCar = Host.Enter();
        // The rescue car is left before unloading, so cleanup has to cover a vehicle the player is
        // no longer in.
        Host.Exit();
        Host.Unload();
        Assert.False(rescueCar.Exists());
        Assert.Equal(new[] { Host.Player }, World.GetAllPeds());
        Assert.Empty(Host.Blips);
    }

    [Fact]
    public void ProgressWrittenByOneStartIsReadByTheNext()
    {
        Play.After(31, 31, 31, jimmy: true);
        Play.Choose("Settings", "Menu Open Button");
        // J becomes the hotkey; each Down then Right moves to the next setting and steps it one
        // option, giving UrduHindi and Controller.
        Play.Key(System.Windows.Forms.Keys.J);
        Play.Key(System.Windows.Forms.Keys.Down);
        Play.Key(System.Windows.Forms.Keys.Right);
        Play.Key(System.Windows.Forms.Keys.Down);
        Play.Key(System.Windows.Forms.Keys.Right);
        Assert.Contains("Hotkey=J\nLanguage=UrduHindi\n\nInputMethod=Controller\n", Play.Ini);

        Play.Restart();
        // InputMethod was saved as Controller, so after Restart the ScriptLB button opens the
        // menu.
        Play.Button(GTA.Control.ScriptLB);
        Host.Frame();
        Play.Choose("Relation Level");
        // The relation level of 31 given to After shows as Overall [31%].
        Assert.Contains("Overall [31%]", Host.Menu);
        Play.Key(System.Windows.Forms.Keys.Back);
        Play.Choose("Activities", "Beach");
        Assert.False(Play.Shown("Tracey is not replying"));
        // The invite ticker appears in the saved language and Tracey replies.
        Assert.True(Play.Shown("[ticker] Tracey ko message: "));
        Play.Button(GTA.Control.ScriptLB);
        Host.Frame();
        Play.Choose("Settings", "Input Method");
        Assert.Contains("   Menu Open Button [ScriptLB]", Host.Menu);
        // Left steps Input Method back, and the same row then shows the saved hotkey J instead of
        // ScriptLB.
        Play.Key(System.Windows.Forms.Keys.Left);
        Assert.Contains("   Menu Open Button [J]", Host.Menu);
    }

    [Fact]
    public void CopiesOfTheStoryPedsAreHidden()
    {
        Play.After(30, 30, 30);
        Ped traceyCopy = Host.Spawn("ig_tracydisanto");
        Ped jimmyCopy = Host.Spawn("ig_jimmydisanto");
        Host.Run(1100);
        // A copy of a story model becomes invisible, loses collision and is frozen.
        Assert.Equal(new object[] { 0, false, true }, new object[] { traceyCopy.Opacity, traceyCopy.IsCollisionEnabled, traceyCopy.IsPositionFrozen });
        // The Jimmy copy stays opaque until the Beach activity brings in the story Jimmy, whose
        // own opacity stays 255.
        Assert.Equal(255, jimmyCopy.Opacity);
        Play.Choose("Activities", "Beach");
        Host.Run(1100);
        Assert.Equal(new object[] { 0, false, true }, new object[] { jimmyCopy.Opacity, jimmyCopy.IsCollisionEnabled, jimmyCopy.IsPositionFrozen });
        Assert.Equal(255, Play.PedOf("ig_jimmydisanto").Opacity);
    }
}
