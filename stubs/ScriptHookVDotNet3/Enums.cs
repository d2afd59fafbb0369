// Stand-in for the game and its script host (ScriptHookVDotNet 3): the enums, with only the members called.
using System;

namespace GTA
{
    // Model hashes are the one-at-a-time hashes of the model names, as Model computes them.
    public enum PedHash { Franklin = -1692214353, Michael = 225514697 }
    public enum VehicleHash { Washington = 1777363799, Sentinel2 = 873639469, Tailgater = -1008861746 }

    public enum WeaponHash { Unarmed, Pistol, MicroSMG, AssaultRifle, CarbineRifle, CombatMG, Bat, Knife, Crowbar, GolfClub }
    public enum WeaponGroup { Melee = 1 }

    public enum BlipColor { Red = 1, Blue = 3, Yellow = 5, Pink = 8 }
    public enum VehicleSeat { Any = -2, Driver = -1, Passenger = 0 }
    public enum VehicleDoorIndex { FrontLeftDoor, FrontRightDoor }
    public enum VehicleLockStatus { Unlocked = 1, Locked = 2 }
    public enum RagdollType { NarrowLegs = 1, ScriptControl = 3 }
    public enum AnimationFlags { Loop = 1 }

    // The frontend controls are the ones NativeUI reads; the keyboard presses them too.
    public enum Control
    {
        FrontendUp, FrontendDown, FrontendLeft, FrontendRight, FrontendAccept, FrontendCancel,
        WeaponWheelNext, WeaponWheelPrev, ScriptLB, ScriptRB, ScriptPadLeft, ScriptPadRight
    }

    [Flags] public enum EnterVehicleFlags { None = 0 }
    [Flags] public enum LeaveVehicleFlags { None = 0 }
    [Flags] public enum VehicleDrivingFlags { StopForPeds = 2, SwerveAroundAllVehicles = 4 }
    [Flags] public enum TaskCombatFlags { None = 0 }
    [Flags] public enum TaskThreatResponseFlags { }
}
