/*
 * Plays each of the three story missions from the request that starts it to its end. Jimmy's
 * starts at an average of 30, Amanda's at 60 once Jimmy's is done, and Michael's at 90 once both
 * are; Michael's chase is also played in French. Fights are won by Host.Kill near the target, and
 * every mission ends the same way: TakeHerToTheHospital drives Tracey there, then
 * DriveHerHomeAfterTheHospital checks the $100 bill and waits until the mission's INI flag reads
 * 100.
 */
using System.Linq;
using GTA;
using GTA.Math;
using Xunit;

public class MissionTests
{
    /// <summary>
    /// Jimmy's guards are reached by this position, not by a blip name.
    /// </summary>
    static readonly Vector3 JimmysGuards = new Vector3(131.7545f, -2199.346f, 6.2251f);

    /// <summary>
    /// Dead peds are skipped, so after a kill this finds another guard of that model, or null.
    /// </summary>
    static Ped Guard(string model) => World.GetAllPeds().FirstOrDefault(p => p.Model.Hash == new Model(model).Hash && !p.IsDead);

    // From the hospital entrance back to the car, and home with Tracey, until she has walked in.
    static void DriveHerHomeAfterTheHospital(Vehicle car, string flag)
    {
        Assert.True(Play.Shown("[ticker] Hospital Bill: -$100"));
        // The player starts with 5000, so the bill leaves 4900.
        Assert.Equal(4900, Game.Player.Money);
        // The car is found again by its position, using the vehicle TakeHerToTheHospital returned.
        Play.Go(car.Position);
        Host.Enter();
        Play.Go("Tracey House");
        // The flag reads 100 only once the mission is done; up to 60 s of game time is allowed for
        // that.
        Play.Until(() => Play.Ini.Contains(flag + "=100\n"), 60000);
    }

    // Tracey gets into the player's new car, then to the hospital and in through its entrance.
    static Vehicle TakeHerToTheHospital()
    {
        // The entered vehicle is returned so that the player can walk back to it after the
        // hospital.
        Vehicle car = Host.Enter();
        Play.Until(() => Play.Blip("Hospital") != null, 1000);
        Play.Go("Hospital");
        Host.Exit();
        Host.Frame();
        Play.Go("Entrance");
        return car;
    }

    [Fact]
    public void JimmyMissionFromAverageThirtyToItsEnd()
    {
        Play.After(30, 30, 30);
        Play.Choose("Activities", "Beach");
        // At an average of 30 with Jimmy's mission open, the request gets no reply and starts the
        // mission instead.
        Assert.True(Play.Shown("[ticker] Tracey is not replying..."));
        Play.Until(() => Play.Blip("Jimmy") != null, 1000);
        Play.Go("Jimmy");
        Assert.True(Play.Shown("[subtitle] ~y~Follow Jimmy"));
        // Following Jimmy may take up to 90 s of game time before the guards are to be killed.
        Play.Until(() => Play.Shown("[subtitle] ~r~Kill all Guards"), 90000);
        Play.Go(JimmysGuards);
        Host.Kill();
        Play.Until(() => Play.Blip("Breach") != null, 1000);
        Play.Go("Breach");
        Host.Kill();
        Play.Until(() => Play.Blip("Tracey") != null, 1000);
        Play.Go("Tracey");
        Play.Until(() => Play.Shown("[subtitle] ~r~Kill Jimmy"), 1000);
        Host.Kill();
        Play.Until(() => Play.Shown("[subtitle] ~g~Jimmy is Dead"), 1000);
        Play.Go("Tracey");
        DriveHerHomeAfterTheHospital(TakeHerToTheHospital(), "JMC");
        Assert.True(Play.Shown("[ticker] Tracey: Can't believe my brother did this."));
    }

    [Fact]
    public void AmandaMissionFromAverageSixtyToItsEnd()
    {
        Play.After(60, 60, 60, jimmy: true);
        Play.Choose("Activities", "Beach");
        Assert.True(Play.Shown("[ticker] Amanda: If you want to see her alive, come to Murrieta Heights. Come alone."));
        Play.Go("Amanda's Threat");
        Play.Until(() => Play.Shown("[subtitle] ~r~Kill all Guards"), 1000);
        Play.Go(Guard("s_m_m_bouncer_01").Position);
        Host.Kill();
        Play.Until(() => Play.Blip("Tracey") != null, 1000);
        Play.Go("Tracey");
        // A new bouncer comes after Tracey is reached, and it must be alive before the next kill.
        Play.Until(() => Guard("s_m_m_bouncer_01") != null, 1000);
        Host.Kill();
        Play.Until(() => Play.Shown("[ticker] Amanda: You destroyed my family!"), 1000);
        Host.Kill();
        Play.Until(() => Play.Shown("[subtitle] ~g~Amanda is Dead"), 1000);
        Play.Go("Tracey");
        DriveHerHomeAfterTheHospital(TakeHerToTheHospital(), "AMC");
        Assert.True(Play.Shown("[ticker] Franklin: I promise you'll be safe."));
    }

    // The Michael mission up to his crash, with the chase lines in the chosen language.
    static void ChaseMichael(string language)
    {
        Play.After(90, 90, 90, jimmy: true, amanda: true, language: language);
        Play.Choose("Activities", "Beach");
        Play.Go("Kill Michael");
        Play.Until(() => Play.Blip("Michael") != null, 1000);
        // Waits up to 60 s for six lines from Michael or Franklin, the whole chase.
        Play.Until(() => Play.Count("[ticker] Michael") + Play.Count("[ticker] Franklin") >= 6, 60000);
    }

    [Fact]
    public void MichaelMissionFromAverageNinetyToItsEnd()
    {
        ChaseMichael("English");
        // The lines are collected from the whole screen in order, so they must come exactly as
        // listed.
        string[] chase = Host.Screen.Where(l => l.StartsWith("[ticker] Michael") || l.StartsWith("[ticker] Franklin")).ToArray();
        Assert.Equal(new[] {
            "[ticker] Michael: What the hell, Franklin!",
            "[ticker] Michael: Motherfucker! You had an affair with my daughter!",
            "[ticker] Michael: You killed my son!",
            "[ticker] Michael: You killed my wife!",
            "[ticker] Franklin: Now your turn!",
            "[ticker] Michael: Damn it! This isn't over yet!" }, chase);
        Play.Until(() => Play.Shown("[subtitle] ~r~Kill all Guards"), 1000);
        Play.Go("Michael");
        Host.Kill();
        Play.Until(() => Play.Shown("[subtitle] ~r~Kill Michael"), 1000);
        Host.Kill();
        Play.Until(() => Play.Blip("Tracey") != null, 1000);
        Play.Go("Tracey");
        Play.Until(() => Play.PedOf("ig_tracydisanto") != null, 1000);
        Play.Go("Tracey");
        DriveHerHomeAfterTheHospital(TakeHerToTheHospital(), "MMC");
        Assert.True(Play.Shown("[ticker] Tracey: Don't know what I'd do without you."));
    }

    [Fact]
    public void MichaelsChaseLinesFollowTheChosenLanguage()
    {
        ChaseMichael("French");
        // The French line keeps a space before the colon, unlike the English one.
        Assert.True(Play.Shown("[ticker] Michael : C'est quoi ce bordel, Franklin !"));
    }
}
