/*
 * Checks one fresh start: the exact settings text it writes, a blip named Someone Needs Help, and
 * a ped of the ig_tracydisanto model.
 */
using System.IO;
using GTA;
using Xunit;

public class StartTests
{
    [Fact]
    public void FirstStartWritesTheDefaultsAndMarksTheRescue()
    {
        Play.Start();
        Assert.Equal("[FranklinTraceyStory]\nHotkey=H\nLanguage=English\n\nInputMethod=Keyboard\nControllerKey=ScriptLB\nMT=100\nIC=001\nTT=0\nFN=0\nLV=0\nJMC=001\nAMC=001\nMMC=001\n", Play.Ini);
        Assert.NotNull(Play.Blip("Someone Needs Help"));
        Assert.NotNull(Play.PedOf("ig_tracydisanto"));
    }
}
