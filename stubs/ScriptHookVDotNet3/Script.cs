// Stand-in for the game and its script host (ScriptHookVDotNet 3): the Script base class, and Host,
// the host's side of it, through which the example and the tests make the world, run frames and act
// as the player.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GTA.Math;

namespace GTA
{
    public abstract class Script
    {
        internal bool running = true;

        // The script host creates each script; from then on it gets the frames.
        protected Script() { Host.scripts.Add(this); }

        public event EventHandler Tick;
        public event KeyEventHandler KeyDown;
        public event EventHandler Aborted;

        // Pauses the calling script: the world goes on for ms of game time. Nothing sleeps here.
        public static void Wait(int ms) => World.Advance(ms);

        // A handler that throws aborts its script, as the script host does.
        internal void Run(Action handler)
        {
            if (!running) return;
            try { handler(); }
            catch (Exception e)
            {
                Console.WriteLine(e);
                Abort();
            }
        }

        internal void Frame(IEnumerable<Keys> keys)
        {
            foreach (Keys key in keys) Run(() => KeyDown?.Invoke(this, new KeyEventArgs(key)));
            Run(() => Tick?.Invoke(this, EventArgs.Empty));
        }

        internal void Abort()
        {
            if (!running) return;
            running = false;
            try { Aborted?.Invoke(this, EventArgs.Empty); }
            catch (Exception e) { Console.WriteLine(e); }
        }
    }

    public static class Host
    {
        internal static List<Script> scripts = new List<Script>();
        private static string drawnMenu;

        // Every line shown on screen so far: tickers, subtitles, blips and menus.
        public static List<string> Screen { get; private set; } = new List<string>();
        // The menu drawn in the last frame, or null when none was.
        public static string Menu { get; private set; }
        public static Blip[] Blips => World.blips.ToArray();
        public static Ped Player => World.player.Character;

        public static void NewWorld()
        {
            World.Reset();
            scripts = new List<Script>();
            Screen = new List<string>();
            Menu = null;
        }

        // The keyboard also presses the frontend controls bound to it.
        public static void Press(Keys key)
        {
            World.keys.Add(key);
            switch (key)
            {
                case Keys.Up: Press(Control.FrontendUp); break;
                case Keys.Down: Press(Control.FrontendDown); break;
                case Keys.Left: Press(Control.FrontendLeft); break;
                case Keys.Right: Press(Control.FrontendRight); break;
                case Keys.Enter: Press(Control.FrontendAccept); break;
                case Keys.Back: Press(Control.FrontendCancel); break;
            }
        }

        public static void Press(Control control) => World.controls.Add(control);

        // Called by the menus while they draw.
        public static void DrawMenu(string text) => drawnMenu = text;

        // One frame: the key events, then each script's tick, then the world steps on. A player who
        // was dead at the start of the frame is alive again after it. A frame takes a moment of real
        // time too, as in the game, so the mod's dice, seeded from the clock, differ between frames.
        public static void Frame()
        {
            System.Threading.Thread.Sleep(1);
            bool deadAtStart = Player.IsDead;
            drawnMenu = null;
            foreach (Script script in scripts.Where(s => s.running).ToList()) script.Frame(World.keys.ToList());
            if (drawnMenu != Menu)
            {
                Menu = drawnMenu;
                World.Show(Menu ?? "[menu closed]");
            }
            if (deadAtStart) Player.Resurrect();
            World.shooting = false;
            World.Advance(World.FrameMs);
        }

        public static void Run(int ms)
        {
            for (int t = 0; t < ms; t += World.FrameMs) Frame();
        }

        public static void Unload()
        {
            foreach (Script script in scripts) script.Abort();
        }

        public static void Goto(Vector3 position) => Player.Position = position;

        public static bool Goto(string blipName)
        {
            Blip blip = World.blips.LastOrDefault(b => b.Name == blipName);
            if (blip != null) Goto(blip.Position);
            return blip != null;
        }

        // Into the nearest unlocked vehicle within 10 m with a free driver's seat, or else into one of
        // the model placed beside the player.
        public static Vehicle Enter(string model = null)
        {
            if (Player.IsInVehicle()) return Player.CurrentVehicle;
            Vehicle vehicle = World.entities.OfType<Vehicle>()
                .Where(v => v.LockStatus != VehicleLockStatus.Locked && v.IsSeatFree(VehicleSeat.Driver) && v.Position.DistanceTo(Player.Position) <= 10f)
                .OrderBy(v => v.Position.DistanceTo(Player.Position)).FirstOrDefault()
                ?? World.CreateVehicle(new Model(model ?? "asea"), Player.Position + new Vector3(2f, 0f, 0f), Player.Rotation.Z);
            Player.SeatIn(vehicle, VehicleSeat.Driver);
            return vehicle;
        }

        public static void Exit() => Player.GetOut();

        public static void Crouch() => World.stealth = !World.stealth;

        // The player shoots: every ped within 100 m that is neither the player nor invincible dies.
        public static void Kill()
        {
            foreach (Ped ped in World.GetAllPeds())
            {
                if (ped != Player && !ped.IsInvincible && ped.Position.DistanceTo(Player.Position) <= 100f) ped.Health = 0;
            }
            World.shooting = true;
        }

        public static void Die() => Player.Health = 0;

        public static void SetClock(int hour, int minute, int day = 0)
        {
            DateTime c = World.clock;
            World.clock = new DateTime(c.Year, c.Month, day == 0 ? c.Day : day, hour, minute, 0);
        }

        public static Ped Spawn(string model) => World.CreatePed(new Model(model), Player.Position + new Vector3(1.5f, 0f, 0f));

        public static string Status()
        {
            StringBuilder s = new StringBuilder();
            s.AppendLine("position " + Player.Position + (Player.IsInVehicle() ? ", in a " + Player.CurrentVehicle.Model : ", on foot"));
            s.AppendLine("money $" + World.player.Money + ", clock " + World.clock.ToString("HH:mm") + " on day " + World.clock.Day + (World.stealth ? ", crouching" : ""));
            foreach (Ped p in World.GetAllPeds().Where(p => p != Player && p.Position.DistanceTo(Player.Position) <= 100f))
            {
                s.AppendLine("ped " + p.Model + " at " + p.Position + (p.IsDead ? ", dead" : "") + ", opacity " + p.Opacity);
            }
            foreach (Blip b in World.blips.Where(b => b.Name != null)) s.AppendLine("blip " + b.Name + " at " + b.Position);
            return s.ToString().TrimEnd();
        }
    }
}
