// Stand-in for the game and its script host (ScriptHookVDotNet 3): native calls. The natives that read
// or change this world's state do so; every other native is accepted and does nothing.
using System;
using System.Linq;
using GTA.Math;

namespace GTA.Native
{
    public enum Hash : ulong
    {
        ADD_TO_CLOCK_TIME = 1, APPLY_PED_BLOOD, APPLY_PED_DAMAGE_PACK, CLEAR_ENTITY_LAST_DAMAGE_ENTITY, CLEAR_PED_BLOOD_DAMAGE,
        CLEAR_PED_SECONDARY_TASK, CLEAR_PED_TASKS, DISABLE_ALL_CONTROL_ACTIONS, DISABLE_CONTROL_ACTION, GET_CLOCK_DAY_OF_MONTH,
        GET_CLOCK_HOURS, GET_PED_DRAWABLE_VARIATION, GET_PED_STEALTH_MOVEMENT, GET_PLAYER_GROUP, HAS_ANIM_DICT_LOADED,
        HAS_ANIM_SET_LOADED, HAS_ENTITY_BEEN_DAMAGED_BY_ENTITY, IS_PLAYER_BEING_ARRESTED, REQUEST_ANIM_DICT, REQUEST_ANIM_SET, REQUEST_IPL,
        RESET_PED_MOVEMENT_CLIPSET, RESET_PED_VISIBLE_DAMAGE, SET_DRIVER_ABILITY, SET_DRIVER_AGGRESSIVENESS, SET_ENTITY_PROOFS,
        SET_PED_AS_GROUP_MEMBER, SET_PED_CAN_BE_TARGETTED, SET_PED_COMBAT_ATTRIBUTES, SET_PED_COMPONENT_VARIATION,
        SET_PED_MOVEMENT_CLIPSET, SET_PED_NEVER_LEAVES_GROUP, SET_PED_RANDOM_COMPONENT_VARIATION, SET_PED_SUFFERS_CRITICAL_HITS,
        SET_RELATIONSHIP_BETWEEN_GROUPS, SET_VEHICLE_TYRE_BURST, TASK_FOLLOW_NAV_MESH_TO_COORD, TASK_FOLLOW_TO_OFFSET_OF_ENTITY,
        TASK_GO_TO_COORD_ANY_MEANS, TASK_GUARD_CURRENT_POSITION
    }

    public sealed class InputArgument
    {
        internal readonly object value;

        private InputArgument(object value) { this.value = value; }

        public static implicit operator InputArgument(int value) => new InputArgument(value);
        public static implicit operator InputArgument(float value) => new InputArgument(value);
        public static implicit operator InputArgument(bool value) => new InputArgument(value);
        public static implicit operator InputArgument(string value) => new InputArgument(value);
        public static implicit operator InputArgument(Entity value) => new InputArgument(value);
        public static implicit operator InputArgument(Player value) => new InputArgument(value);
        public static implicit operator InputArgument(RelationshipGroup value) => new InputArgument(value.Hash);

        // An entity argument may be passed as the entity itself or as its handle.
        internal Ped Ped => value as Ped ?? World.entities.OfType<Ped>().FirstOrDefault(p => value is int h && p.Handle == h);
        internal int Int => Convert.ToInt32(value);
        internal float Float => Convert.ToSingle(value);
    }

    public static class Function
    {
        public static void Call(Hash hash, params InputArgument[] arguments) => Invoke(hash, arguments);

        public static T Call<T>(Hash hash, params InputArgument[] arguments)
        {
            object result = Invoke(hash, arguments);
            // A native this stub does not handle returns null, which comes back as default(T),
            // such as 0 or false, rather than the value the game would give.
            return result == null ? default(T) : (T)result;
        }

        private static object Invoke(Hash hash, InputArgument[] a)
        {
            switch (hash)
            {
                case Hash.GET_CLOCK_HOURS: return World.clock.Hour;
                case Hash.GET_CLOCK_DAY_OF_MONTH: return World.clock.Day;
                case Hash.ADD_TO_CLOCK_TIME:
                    World.clock = World.clock.Add(new TimeSpan(a[0].Int, a[1].Int, a[2].Int));
                    return null;
                case Hash.GET_PED_STEALTH_MOVEMENT: return World.stealth && a[0].Ped == World.player.Character;
                case Hash.GET_PLAYER_GROUP: return World.playerGroup;
                case Hash.SET_PED_AS_GROUP_MEMBER:
                    // Membership counts only for the player's group: adding a ped to any other
                    // group marks him as outside every group.
                    if (a[0].Ped != null) a[0].Ped.inGroup = a[1].Int == World.playerGroup;
                    return null;
                case Hash.GET_PED_DRAWABLE_VARIATION:
                    return a[0].Ped != null && a[0].Ped.drawables.TryGetValue(a[1].Int, out int drawable) ? drawable : 0;
                case Hash.SET_PED_COMPONENT_VARIATION:
                    if (a[0].Ped != null) a[0].Ped.drawables[a[1].Int] = a[2].Int;
                    return null;
                case Hash.SET_PED_RANDOM_COMPONENT_VARIATION:
                    Ped dressed = a[0].Ped;
                    Random rnd = new Random();
                    for (int component = 0; dressed != null && component < 12; component++) dressed.drawables[component] = rnd.Next(0, 4);
                    return null;
                case Hash.TASK_FOLLOW_NAV_MESH_TO_COORD:
                case Hash.TASK_GO_TO_COORD_ANY_MEANS:
                    // Both natives send the ped in a straight line to the point at walking speed,
                    // ignoring every further argument; the game's versions find a path.
                    a[0].Ped?.MoveTo(new Vector3(a[1].Float, a[2].Float, a[3].Float), World.WalkSpeed, false);
                    return null;
                case Hash.CLEAR_PED_TASKS:
                    a[0].Ped?.Task.ClearAll();
                    return null;
                case Hash.HAS_ANIM_DICT_LOADED:
                // Animations always report as loaded here, so no request is needed first, unlike
                // in the game.
                case Hash.HAS_ANIM_SET_LOADED: return true;
                // Nothing arrests or hurts the player here.
                case Hash.IS_PLAYER_BEING_ARRESTED:
                case Hash.HAS_ENTITY_BEEN_DAMAGED_BY_ENTITY: return false;
                default: return null;
            }
        }
    }
}
