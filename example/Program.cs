// The start: does the script host's part and no more. It makes the stand-in world, creates the mod as
// the script host does, runs the first frame, then plays one command a line from standard input.
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using GTA;
using GTA.Math;

public static class Program
{
    public static void Main()
    {
        Host.NewWorld();
        new FranklinTraceyStory();
        Host.Frame();
        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            string[] words = line.Trim().Split(new[] { ' ' }, 2);
            string arg = words.Length > 1 ? words[1].Trim() : "";
            Console.WriteLine("> " + line.Trim());
            try
            {
                if (!Play(words[0], arg)) Console.WriteLine("? key NAME, button NAME, wait MS, goto X Y Z | goto BLIP, enter [MODEL], exit, crouch, kill, die, time HH:MM, spawn MODEL, status, quit");
            }
            catch (Exception e) when (e is ArgumentException || e is FormatException || e is OverflowException)
            {
                Console.WriteLine("? " + e.Message);
            }
            // The press of the command's frame, then one more frame for what it sets off.
            Host.Frame();
            Host.Frame();
        }
        Host.Unload();
    }

    private static bool Play(string command, string arg)
    {
        switch (command)
        {
            case "key": Host.Press((Keys)Enum.Parse(typeof(Keys), arg, true)); return true;
            case "button": Host.Press((GTA.Control)Enum.Parse(typeof(GTA.Control), arg, true)); return true;
            case "wait": Host.Run(int.Parse(arg)); return true;
            case "goto":
                float[] xyz = arg.Split(' ').Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : float.NaN).ToArray();
                if (xyz.Length == 3 && !xyz.Contains(float.NaN)) Host.Goto(new Vector3(xyz[0], xyz[1], xyz[2]));
                else if (!Host.Goto(arg)) Console.WriteLine("? no blip named " + arg);
                return true;
            case "enter": Host.Enter(arg == "" ? null : arg); return true;
            case "exit": Host.Exit(); return true;
            case "crouch": Host.Crouch(); return true;
            case "kill": Host.Kill(); return true;
            case "die": Host.Die(); return true;
            case "time":
                TimeSpan t = TimeSpan.ParseExact(arg, "h\\:mm", CultureInfo.InvariantCulture);
                Host.SetClock(t.Hours, t.Minutes);
                return true;
            case "spawn": Host.Spawn(arg); return true;
            case "status": Console.WriteLine(Host.Status()); return true;
            default: return false;
        }
    }
}
