// Stand-in for the game and its script host (ScriptHookVDotNet 3): what the mod shows on screen is
// printed on standard output and kept in Host.Screen; sounds and fades change nothing here.
namespace GTA.UI
{
    public static class Notification
    {
        public static void PostTicker(string message, bool isImportant, bool cacheMessage = true) => World.Show("[ticker] " + message);
    }

    public static class Screen
    {
        // The mod shows a subtitle again every frame to keep it up, so only a new text is printed.
        public static void ShowSubtitle(string message, int duration)
        {
            if (message == World.subtitle) return;
            World.subtitle = message;
            World.Show("[subtitle] " + message);
        }

        public static void FadeIn(int time) { }
        public static void FadeOut(int time) { }
    }
}

namespace GTA
{
    public static class Audio
    {
        public static void PlaySoundFrontendAndForget(string soundFile, string soundSet, bool enableOnReplay = true) { }
    }
}
