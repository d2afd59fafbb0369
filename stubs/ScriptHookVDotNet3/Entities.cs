// Stand-in for the game and its script host (ScriptHookVDotNet 3): peds, vehicles and props of the
// in-memory world, with their tasks and weapons. No physics or AI: moves go straight to their target.
using System;
using System.Collections.Generic;
using System.Linq;
using GTA.Math;

namespace GTA
{
    public abstract class Entity
    {
        internal Vector3 position;
        private int health;

        internal Entity(Model model, Vector3 position, float heading, int maxHealth)
        {
            Handle = ++World.lastHandle;
            Model = model;
            this.position = position;
            Rotation = new Vector3(0f, 0f, heading);
            MaxHealth = maxHealth;
            health = maxHealth;
            World.entities.Add(this);
        }

        public int Handle { get; }
        public Model Model { get; }
        public virtual Vector3 Position { get => position; set => position = value; }
        public Vector3 Rotation { get; set; }

        public Vector3 ForwardVector
        {
            get
            {
                // The forward vector comes from the heading alone, so it always lies flat; the
                // game's vector also follows the entity's pitch.
                double h = Rotation.Z * System.Math.PI / 180.0;
                return new Vector3((float)-System.Math.Sin(h), (float)System.Math.Cos(h), 0f);
            }
        }

        public int MaxHealth { get; set; }
        public int Health { get => health; set => health = System.Math.Min(value, MaxHealth); }
        public bool IsDead => health <= 0;
        public bool IsInvincible { get; set; }
        public bool IsPersistent { get; set; }
        public bool IsPositionFrozen { get; set; }
        public bool IsCollisionEnabled { get; set; } = true;
        public int Opacity { get; set; } = 255;

        public Blip AttachedBlip => World.blips.FirstOrDefault(b => b.entity == this);
        public Blip AddBlip() => new Blip(position, this);

        public bool Exists() => World.entities.Contains(this);
        // Nothing in this world attaches one entity to another.
        public bool IsAttachedTo(Entity entity) => false;
        public void MarkAsNoLongerNeeded() => IsPersistent = false;

        public virtual void Delete()
        {
            World.entities.Remove(this);
            AttachedBlip?.Delete();
        }
    }

    public sealed class Prop : Entity
    {
        internal Prop(Model model, Vector3 position) : base(model, position, 0f, 1000) { }
    }

    public sealed class Vehicle : Entity
    {
        internal Vehicle(Model model, Vector3 position, float heading) : base(model, position, heading, 1000)
        {
            Doors = new VehicleDoorCollection();
        }

        public VehicleLockStatus LockStatus { get; set; } = VehicleLockStatus.Unlocked;
        public bool IsEngineRunning { get; set; }
        public float EngineHealth { get; set; } = 1000f;
        public VehicleDoorCollection Doors { get; }

        internal IEnumerable<Ped> Occupants => World.entities.OfType<Ped>().Where(p => p.CurrentVehicle == this);
        internal Ped GetPedOnSeat(VehicleSeat seat) => Occupants.FirstOrDefault(p => p.seat == seat);

        // Any seat means any free passenger seat; a car here has the driver's seat and three others.
        internal VehicleSeat? FreeSeat(VehicleSeat seat)
        {
            if (seat != VehicleSeat.Any) return GetPedOnSeat(seat) == null ? seat : (VehicleSeat?)null;
            for (int s = 0; s < 3; s++)
            {
                if (GetPedOnSeat((VehicleSeat)s) == null) return (VehicleSeat)s;
            }
            return null;
        }

        public bool IsSeatFree(VehicleSeat seat) => FreeSeat(seat) != null;
        /// <summary>
        /// Empty here: the vehicle keeps its height, whereas the game moves it down onto the
        /// ground.
        /// </summary>
        public void PlaceOnGround() { }

        public override void Delete()
        {
            foreach (Ped p in Occupants.ToList()) p.GetOut();
            base.Delete();
        }
    }

    public sealed class VehicleDoorCollection
    {
        public VehicleDoor this[VehicleDoorIndex index] => new VehicleDoor();
    }

    public sealed class VehicleDoor
    {
        // Doors have no effect on anything in this world.
        public void Open(bool loose, bool instantly) { }
    }

    public sealed class Ped : Entity
    {
        internal VehicleSeat seat;
        internal Vehicle enterTarget;
        internal VehicleSeat enterSeat;
        internal bool leaving;
        internal Vector3? moveTarget;
        internal float moveSpeed, moveRadius;
        internal bool driving;
        internal bool inGroup;
        internal readonly Dictionary<int, int> drawables = new Dictionary<int, int>();

        internal Ped(Model model, Vector3 position, float heading) : base(model, position, heading, 200)
        {
            Task = new TaskInvoker(this);
            Weapons = new WeaponCollection();
        }

        public TaskInvoker Task { get; }
        public WeaponCollection Weapons { get; }
        public RelationshipGroup RelationshipGroup { get; set; }
        public bool BlockPermanentEvents { get; set; }
        public bool KeepTaskWhenMarkedAsNoLongerNeeded { get; set; }
        public bool CanRagdoll { get; set; } = true;
        public bool IsInGroup => inGroup;
        public bool IsFleeing { get; internal set; }
        /// <summary>
        /// Only the player can be shooting here, and only in the frame of a Host.Kill; in the game,
        /// any ped that fires reports true.
        /// </summary>
        public bool IsShooting => World.shooting && this == World.player.Character;

        public Vehicle CurrentVehicle { get; private set; }
        public bool IsInVehicle() => CurrentVehicle != null;
        public bool IsEnteringVehicle => enterTarget != null;

        // A ped in a vehicle is where the vehicle is, and moving him moves the vehicle.
        public override Vector3 Position
        {
            get => CurrentVehicle != null ? CurrentVehicle.Position : position;
            set { if (CurrentVehicle != null) CurrentVehicle.Position = value; else position = value; }
        }

        // No physics here: a ragdoll changes nothing that can be seen.
        public void Ragdoll(int duration, RagdollType type) { }
        public void CancelRagdoll() { }
        public void Resurrect() => Health = MaxHealth;

        internal void SeatIn(Vehicle vehicle, VehicleSeat s)
        {
            CurrentVehicle = vehicle;
            seat = s;
        }

        internal void GetOut()
        {
            if (CurrentVehicle == null) return;
            position = CurrentVehicle.Position;
            CurrentVehicle = null;
        }

        // One world step of this ped: pending enter and leave orders, then the move toward its target.
        internal void Step(float seconds)
        {
            if (enterTarget != null)
            {
                VehicleSeat? free = enterTarget.Exists() ? enterTarget.FreeSeat(enterSeat) ?? enterTarget.FreeSeat(VehicleSeat.Any) : null;
                if (free != null) { GetOut(); SeatIn(enterTarget, free.Value); }
                enterTarget = null;
            }
            if (leaving)
            {
                GetOut();
                leaving = false;
            }
            if (moveTarget == null) return;
            Entity mover = driving ? (Entity)CurrentVehicle : (CurrentVehicle == null ? this : null);
            if (mover == null) return;
            Vector3 toTarget = moveTarget.Value - mover.Position;
            float distance = toTarget.Length(), step = moveSpeed * seconds;
            // A move ends at its stopping distance from the target, or where it is if already inside it.
            if (distance - moveRadius <= step)
            {
                if (distance > moveRadius) mover.Position = moveTarget.Value - toTarget.Normalized * moveRadius;
                moveTarget = null;
            }
            else
            {
                mover.Position = mover.Position + toTarget.Normalized * step;
            }
        }

        internal void MoveTo(Vector3 target, float speed, bool drive, float radius = 0f)
        {
            moveTarget = target;
            moveSpeed = speed;
            driving = drive;
            moveRadius = radius;
        }

        public override void Delete()
        {
            CurrentVehicle = null;
            base.Delete();
        }
    }

    public sealed class TaskInvoker
    {
        private readonly Ped ped;

        internal TaskInvoker(Ped ped) { this.ped = ped; }

        public void WarpIntoVehicle(Vehicle vehicle, VehicleSeat seat) => ped.SeatIn(vehicle, seat);

        public void EnterVehicle(Vehicle vehicle, VehicleSeat seat, int timeout = -1, float speed = 1f, EnterVehicleFlags flags = EnterVehicleFlags.None)
        {
            // The order takes effect all at once on the ped's next step, with no walk to the door,
            // and timeout, speed and flags are ignored.
            ped.enterTarget = vehicle;
            ped.enterSeat = seat;
        }

        public void LeaveVehicle(LeaveVehicleFlags flags = LeaveVehicleFlags.None) => ped.leaving = true;

        /// <summary>
        /// The vehicle argument, the flags and the roads are ignored: whatever vehicle the ped sits
        /// in goes in a straight line to the target.
        /// </summary>
        public void DriveTo(Vehicle vehicle, Vector3 target, float speed, VehicleDrivingFlags flags, float radius) => ped.MoveTo(target, speed, true, radius);

        /// <summary>
        /// The ped walks straight to the target at the fixed walking speed, ignoring the blend
        /// ratio, timeout and slide distance, whereas the game follows the navigation mesh.
        /// </summary>
        public void FollowNavMeshTo(Vector3 target, float? moveBlendRatio = null, int timeout = -1, float distanceToSlide = 0.25f) => ped.MoveTo(target, World.WalkSpeed, false);

        public void ClearAll()
        {
            ped.moveTarget = null;
            ped.enterTarget = null;
            ped.IsFleeing = false;
        }

        // A flight only marks the ped as fleeing; fights, looks and animations change nothing that
        // can be seen here.
        public void Combat(Ped target, TaskCombatFlags flags = TaskCombatFlags.None, TaskThreatResponseFlags threatFlags = 0) { }
        public void FleeFrom(Ped ped, int duration = -1) => this.ped.IsFleeing = true;
        public void LookAt(Entity entity, int duration = -1) { }
        public void PlayAnimation(string dict, string name, float speed, int duration, AnimationFlags flags) { }
    }

    public sealed class Weapon
    {
        internal Weapon(WeaponHash hash) { Hash = hash; }

        public WeaponHash Hash { get; }

        /// <summary>
        /// Only four melee weapons have a group here; every other weapon gives 0, whereas the game
        /// gives each weapon its own group, such as pistols.
        /// </summary>
        public WeaponGroup Group =>
            Hash == WeaponHash.Bat || Hash == WeaponHash.Knife || Hash == WeaponHash.Crowbar || Hash == WeaponHash.GolfClub
                ? WeaponGroup.Melee : default(WeaponGroup);
    }

    public sealed class WeaponCollection
    {
        private readonly HashSet<WeaponHash> owned = new HashSet<WeaponHash> { WeaponHash.Unarmed };

        public Weapon Current { get; private set; } = new Weapon(WeaponHash.Unarmed);

        public void Give(WeaponHash hash, int ammo, bool equipNow, bool isAmmoLoaded)
        {
            // Ammunition is not tracked: ammo and isAmmoLoaded are ignored.
            owned.Add(hash);
            if (equipNow) Current = new Weapon(hash);
        }

        public void Select(WeaponHash hash)
        {
            if (owned.Contains(hash)) Current = new Weapon(hash);
        }
    }
}
