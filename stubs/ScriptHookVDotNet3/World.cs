// Stand-in for the game and its script host (ScriptHookVDotNet 3): the plain in-memory world, the
// player, models, blips and relationship groups.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GTA.Math;

namespace GTA
{
    public static class World
    {
        internal const float WalkSpeed = 1.5f;
        internal const int FrameMs = 100;

        internal static List<Entity> entities;
        internal static List<Blip> blips;
        internal static HashSet<int> loadedModels;
        internal static int lastHandle;
        internal static int gameTime;
        internal static DateTime clock;
        internal static Player player;
        internal static bool stealth, shooting;
        internal static string subtitle;
        internal static readonly int playerGroup = Model.Joaat("PLAYER_GROUP");
        internal static HashSet<Keys> keys;
        internal static HashSet<Control> controls;

        // A fresh world: Franklin alive and on foot with some money, at noon on the 1st.
        internal static void Reset()
        {
            entities = new List<Entity>();
            blips = new List<Blip>();
            loadedModels = new HashSet<int>();
            keys = new HashSet<Keys>();
            controls = new HashSet<Control>();
            gameTime = 0;
            clock = new DateTime(2013, 1, 1, 12, 0, 0);
            stealth = shooting = false;
            subtitle = null;
            player = new Player(new Ped(new Model(PedHash.Franklin), new Vector3(0f, 0f, 70f), 0f));
            player.Character.RelationshipGroup = AddRelationshipGroup("PLAYER");
        }

        // Lets ms of game time pass in frame-sized steps; the press of a key lasts one frame only.
        internal static void Advance(int ms)
        {
            keys.Clear();
            controls.Clear();
            while (ms > 0)
            {
                int step = System.Math.Min(ms, FrameMs);
                foreach (Ped p in entities.OfType<Ped>().ToList()) p.Step(step / 1000f);
                gameTime += step;
                clock = clock.AddMilliseconds(step * 30.0);
                ms -= step;
            }
        }

        public static Blip CreateBlip(Vector3 position) => new Blip(position, null);

        public static Ped CreatePed(Model model, Vector3 position, float heading = 0f) => new Ped(model, position, heading);

        public static Vehicle CreateVehicle(Model model, Vector3 position, float heading = 0f) => new Vehicle(model, position, heading);

        public static Ped[] GetAllPeds() => entities.OfType<Ped>().ToArray();

        public static Prop[] GetNearbyProps(Vector3 position, float radius, params Model[] models) =>
            entities.OfType<Prop>().Where(p => p.Position.DistanceTo(position) <= radius && (models.Length == 0 || models.Contains(p.Model))).ToArray();

        public static RelationshipGroup AddRelationshipGroup(string name) => new RelationshipGroup(Model.Joaat(name));

        internal static void Show(string line)
        {
            Host.Screen.Add(line);
            Console.WriteLine(line);
        }
    }

    public static class Game
    {
        public static Player Player => World.player;
        public static int GameTime => World.gameTime;
        public static bool IsKeyPressed(Keys key) => World.keys.Contains(key);
        public static bool IsControlJustPressed(Control control) => World.controls.Contains(control);
    }

    public sealed class Player
    {
        internal Player(Ped character) { Character = character; }

        public Ped Character { get; }
        /// <summary>
        /// Money starts at a fixed 5000 here and is only a stored number. In ScriptHookVDotNet it
        /// reads and writes the character's cash in the game.
        /// </summary>
        public int Money { get; set; } = 5000;
    }

    public struct RelationshipGroup
    {
        internal RelationshipGroup(int hash) { Hash = hash; }

        public int Hash { get; }
    }

    public struct Model
    {
        private static readonly Dictionary<int, string> names = new Dictionary<int, string>();

        public Model(string name) : this(Joaat(name)) { names[Hash] = name.ToLowerInvariant(); }
        public Model(int hash) { Hash = hash; }
        public Model(PedHash hash) : this((int)hash) { names[Hash] = hash.ToString().ToLowerInvariant(); }
        public Model(VehicleHash hash) : this((int)hash) { names[Hash] = hash.ToString().ToLowerInvariant(); }

        public int Hash { get; }
        // Every model is in the game's files here, and it is loaded once it was requested.
        public bool IsInCdImage => true;
        public bool IsLoaded => World.loadedModels.Contains(Hash);
        public bool IsJetSki => Hash == Joaat("seashark");

        /// <summary>
        /// The model counts as loaded at once, the timeout is ignored and nothing is returned.
        /// ScriptHookVDotNet's Request with a timeout waits up to that long for the game to load
        /// the model, and returns whether it did.
        /// </summary>
        public void Request(int timeout) => World.loadedModels.Add(Hash);

        public override string ToString() => names.TryGetValue(Hash, out string name) ? name : Hash.ToString();

        // Jenkins' one-at-a-time hash of the lower-case name.
        internal static int Joaat(string name)
        {
            uint h = 0;
            foreach (char c in name.ToLowerInvariant())
            {
                h += c;
                h += h << 10;
                h ^= h >> 6;
            }
            h += h << 3;
            h ^= h >> 11;
            h += h << 15;
            return unchecked((int)h);
        }
    }

    public sealed class Blip
    {
        internal readonly Entity entity;
        private Vector3 position;
        private string name;

        internal Blip(Vector3 position, Entity entity)
        {
            this.position = position;
            this.entity = entity;
            World.blips.Add(this);
        }

        public Vector3 Position { get => entity != null ? entity.Position : position; set => position = value; }
        public BlipColor Color { get; set; }
        public bool ShowRoute { get; set; }
        public bool IsShortRange { get; set; }
        public int Alpha { get; set; } = 255;

        public string Name
        {
            get => name;
            set
            {
                name = value;
                World.Show("[blip] " + name + " at " + Position);
            }
        }

        public bool Exists() => World.blips.Contains(this);

        public void Delete()
        {
            if (World.blips.Remove(this) && name != null) World.Show("[blip removed] " + name);
        }
    }
}
