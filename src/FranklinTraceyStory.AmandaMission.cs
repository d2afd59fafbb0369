/*
 * Runs a rescue mission as a state machine held in amandaMissionState and cleans up when the
 * script is aborted. ProcessAmandaMission handles only the current state on each call and moves to
 * the next one when its condition is met. The spawn helpers fill amandaGuards and set tracey and
 * amanda, which later states read. One activityBlip field is shared by every state and is deleted
 * before each new blip is created. The file also blocks character switching while any mission is
 * active, and once a second it hides duplicate peds that use mission character models.
 */
using System;

using GTA;
using GTA.Math;
using GTA.Native;
using GTA.UI;
using Screen = GTA.UI.Screen;

public partial class FranklinTraceyStory : Script
{
    /// <summary>
    /// On abort, deletes the peds, vehicles and blips spawned by this class's missions. Each entity
    /// is checked for null and existence first, and the outer catch swallows any exception.
    /// </summary>
    private void OnAborted(object sender, EventArgs e)
    {
        try
        {
            if (tracey != null && tracey.Exists()) tracey.Delete();
            if (spawnedCar != null && spawnedCar.Exists()) spawnedCar.Delete();
            // Blips get no existence check, so each blip delete has its own try, and a failing
            // blip does not skip the deletes after it.
            if (missionBlip != null) { try { missionBlip.Delete(); } catch { } }
            if (homeBlip != null) { try { homeBlip.Delete(); } catch { } }
            if (traceyMarkerBlip != null) { try { traceyMarkerBlip.Delete(); } catch { } }
            if (activityBlip != null) { try { activityBlip.Delete(); } catch { } }
            
            if (michael != null && michael.Exists()) michael.Delete();
            if (jimmy != null && jimmy.Exists()) jimmy.Delete();
            if (jimmyCar != null && jimmyCar.Exists()) jimmyCar.Delete();
            if (jimmyBlip != null) { try { jimmyBlip.Delete(); } catch { } }
            
            if (jimmyGuards != null) {
                foreach(var g in jimmyGuards) if(g != null && g.Exists()) g.Delete();
                // Clearing after deleting keeps later passes from looping over handles that no
                // longer exist.
                jimmyGuards.Clear();
            }

            if (wave2Guards != null) {
                foreach(var g in wave2Guards) if(g != null && g.Exists()) g.Delete();
                wave2Guards.Clear();
            }

            // Amanda Mission Delete
            if (amandaGuards != null) {
                foreach(var g in amandaGuards) if(g != null && g.Exists()) g.Delete();
                amandaGuards.Clear();
            }
            if (amanda != null && amanda.Exists()) amanda.Delete();
            if (amandaCar != null && amandaCar.Exists()) amandaCar.Delete();

            // Michael Mission Delete
            if (bossMichael != null && bossMichael.Exists()) bossMichael.Delete();
            if (michaelCar != null && michaelCar.Exists()) michaelCar.Delete();
            if (michaelGuards != null) {
                foreach(var g in michaelGuards) if(g != null && g.Exists()) g.Delete();
                michaelGuards.Clear();
            }
        }
        catch { }
    }

    /// <summary>
    /// Handles only the current state on each call and moves at most one state forward. Outside
    /// states 1 to 12 nothing happens. The early return makes the method inert once the mission is
    /// completed or when the state is 0, which is also the value completion resets it to.
    /// </summary>
    private void ProcessAmandaMission()
    {
        if (amandaMissionCompleted || amandaMissionState == 0) return;
        
        Ped player = Game.Player.Character;
        
        if (amandaMissionState == 1) { // Phase 1: Go to Amanda's House
            // The trigger radius is 20 m around amandaTriggerPos.
            if (player.Position.DistanceTo(amandaTriggerPos) < 20f) {
                if (activityBlip != null) activityBlip.Delete();
                
                Model vehModel = new Model(VehicleHash.Sentinel2);
                // Request waits up to 500 ms. If the model is still not loaded, the car is
                // skipped, but the state still advances.
                vehModel.Request(500);
                if (vehModel.IsLoaded) {
                    amandaCar = World.CreateVehicle(vehModel, amandaCarPos);
                    if (amandaCar != null) {
                        // Sets a heading of 135 degrees about the Z axis and leaves both front
                        // doors open.
                        amandaCar.Rotation = new Vector3(0, 0, 135f);
                        amandaCar.Doors[VehicleDoorIndex.FrontLeftDoor].Open(false, false);
                        amandaCar.Doors[VehicleDoorIndex.FrontRightDoor].Open(false, false);
                    }
                }
                Screen.ShowSubtitle(GetText("Sub_LeaveVehicle"), 5000);
                amandaMissionState = 2;
            }
        }
        else if (amandaMissionState == 2) { // Phase 2: Leave vehicle -> Guards Phase 1
            // Waits until the player is on foot before spawning the first wave.
            if (!player.IsInVehicle()) {
                Screen.ShowSubtitle(GetText("Sub_KillGuards"), 5000);
                SpawnAmandaGuardsPhase1();
                amandaMissionState = 3;
            }
        }
        else if (amandaMissionState == 3) { // Guards Phase 1 Active -> Ragdoll Tracey
            // allDead starts true, and null or vanished guards are skipped. An empty list
            // therefore counts as all dead and moves straight to the next state.
            bool allDead = true;
            foreach (var g in amandaGuards) {
                if (g != null && g.Exists()) {
                    if (g.IsDead) {
                        // Removes each dead guard's blip while the wave is still being checked, so
                        // only living guards stay on the map.
                        if (g.AttachedBlip != null) g.AttachedBlip.Delete();
                    } else allDead = false;
                }
            }
            
            if (allDead) {
                SpawnAmandaTraceyRagdoll();
                if (activityBlip != null) activityBlip.Delete();
                // A blip attached to Tracey follows her. If she failed to spawn, a fixed blip is
                // placed at her spawn point instead.
                if (tracey != null && tracey.Exists()) activityBlip = tracey.AddBlip();
                else activityBlip = World.CreateBlip(amandaTraceyPos);
                
                activityBlip.Color = BlipColor.Pink;
                activityBlip.Name = "Tracey";
                amandaMissionState = 4;
            }
        }
        else if (amandaMissionState == 4) { // Phase 4: Interact with Tracey -> Spawn Guards Phase 2
            // Ragdoll is reapplied on every call with no time limit (-1), which keeps her limp
            // until state 7 revives her.
            if (tracey != null && tracey.Exists()) tracey.Ragdoll(-1, RagdollType.NarrowLegs);
            
            // The 8 m distance is measured from amandaTraceyPos, Tracey's spawn point, not from
            // where her body is now.
            if (player.Position.DistanceTo(amandaTraceyPos) < 8f) {
                Screen.ShowSubtitle(GetText("Sub_KillGuards"), 5000);
                SpawnAmandaGuardsPhase2();
                amandaMissionState = 5;
            }
        }
        else if (amandaMissionState == 5) { // Guards Phase 2 Active -> Boss Amanda
            if (tracey != null && tracey.Exists()) tracey.Ragdoll(-1, RagdollType.NarrowLegs);
            
            bool allDead = true;
            foreach (var g in amandaGuards) {
                if (g != null && g.Exists()) {
                    if (g.IsDead) {
                        if (g.AttachedBlip != null) g.AttachedBlip.Delete();
                    } else allDead = false;
                }
            }

            // amandaGuards still holds the dead phase-1 guards, which count as dead, so only the
            // phase-2 spawns decide when this check passes.
            if (allDead) {
                SpawnBossAmanda();
                Screen.ShowSubtitle(GetText("Sub_KillAmanda"), 10000);
                Notification.PostTicker(GetText("Amanda_Fight_Start"), false, false);
                
                amandaMissionState = 6;
            }
        }
        else if (amandaMissionState == 6) { // Boss Amanda Fight -> Check if dead
            if (tracey != null && tracey.Exists()) tracey.Ragdoll(-1, RagdollType.NarrowLegs);

            // State 6 advances only after Amanda exists and is dead. If her spawn failed, the
            // state stays at 6.
            if (amanda != null && amanda.Exists()) {
                if (amanda.IsDead) {
                    Screen.ShowSubtitle(GetText("Sub_AmandaDead"), 5000);
                    if (activityBlip != null) activityBlip.Delete();
                    if (tracey != null && tracey.Exists()) activityBlip = tracey.AddBlip();
                    activityBlip.Color = BlipColor.Pink;
                    activityBlip.Name = "Tracey";
                    amandaMissionState = 7;
                }
            }
        }
        else if (amandaMissionState == 7) { // Phase 7: Revive Tracey
             if (tracey != null && tracey.Exists()) tracey.Ragdoll(-1, RagdollType.NarrowLegs);
             // The player must come within 3 m of Tracey's spawn point to revive her.
             if (player.Position.DistanceTo(amandaTraceyPos) < 3f) {
                Screen.FadeOut(500);
                // The 1000 ms wait blocks the script while the screen is black, so the revive and
                // outfit changes happen out of sight.
                Script.Wait(1000);
                if (tracey != null && tracey.Exists()) {
                    tracey.CancelRagdoll();
                    tracey.Resurrect();
                    tracey.Health = 200;
                    
                    // Force exact clothes
                    Function.Call(Hash.CLEAR_PED_BLOOD_DAMAGE, tracey.Handle);
                    // Reapplies the drawables saved at spawn to component slots 11, 4 and 6
                    // (T-shirt, legs and shoes, as labelled at spawn) with texture 0 and palette
                    // 0, because the blood clearing and damage packs must not leave her looking
                    // different.
                    Function.Call(Hash.SET_PED_COMPONENT_VARIATION, tracey.Handle, 11, traceyClothes[0], 0, 0);
                    Function.Call(Hash.SET_PED_COMPONENT_VARIATION, tracey.Handle, 4, traceyClothes[1], 0, 0);
                    Function.Call(Hash.SET_PED_COMPONENT_VARIATION, tracey.Handle, 6, traceyClothes[2], 0, 0);
                    
                    // Force drunk walk and heavy injuries
                    Function.Call(Hash.REQUEST_ANIM_SET, "move_m@drunk@verydrunk");
                    // The clipset is set once the set has loaded, or after about 1 s.
                    for (int i = 0; i < 20 && !Function.Call<bool>(Hash.HAS_ANIM_SET_LOADED, "move_m@drunk@verydrunk"); i++) Script.Wait(50);
                    // The clipset is set even if the wait loop above ran out before the set
                    // loaded.
                    Function.Call(Hash.SET_PED_MOVEMENT_CLIPSET, tracey.Handle, "move_m@drunk@verydrunk", 1.0f);
                    Function.Call(Hash.APPLY_PED_DAMAGE_PACK, tracey.Handle, "BigHitByVehicle", 0.0f, 1.0f);
                    Function.Call(Hash.APPLY_PED_BLOOD, tracey.Handle, 3, 0f, 0f, 0f, "wound_sheet");
                    tracey.Task.ClearAll();
                    
                    // Start following player as a group member.
                    Function.Call(Hash.TASK_FOLLOW_TO_OFFSET_OF_ENTITY, tracey.Handle, player.Handle, 0f, -1f, 0f, 1.0f, -1, 1f, true);
                    Function.Call(Hash.SET_PED_AS_GROUP_MEMBER, tracey.Handle, Function.Call<int>(Hash.GET_PLAYER_GROUP, Game.Player));
                    Function.Call(Hash.SET_PED_NEVER_LEAVES_GROUP, tracey.Handle, true);
                  }
                Screen.FadeIn(500);
                // The first rescue line is posted about 1 s after the fade-in, and dialogueStage
                // starts at 0.
                dialogueTimer = Game.GameTime + 1000;
                dialogueStage = 0;
                amandaMissionState = 8;
            }
        }
        else if (amandaMissionState == 8) { // Phase 8: Tracey boards the player's vehicle
             if (player.IsInVehicle() && tracey != null && tracey.Exists() && !tracey.IsInVehicle()) {
                 // The enter task is issued only while she is not already entering, so calls
                 // during state 8 do not restart it.
                 if (!tracey.IsEnteringVehicle) {
                    Vehicle playerVeh = player.CurrentVehicle;
                    // She takes the front passenger seat if it is free, otherwise any free seat.
                    if (playerVeh.IsSeatFree(VehicleSeat.Passenger)) {
                        tracey.Task.EnterVehicle(playerVeh, VehicleSeat.Passenger, -1, 1.0f, EnterVehicleFlags.None);
                    } else {
                        tracey.Task.EnterVehicle(playerVeh, VehicleSeat.Any, -1, 1.0f, EnterVehicleFlags.None);
                    }
                 }
             }

             if (Game.GameTime > dialogueTimer && dialogueStage < 4) {
                 string[] msgs = new string[] { 
                     GetText("Amanda_Rescue_1"),
                     GetText("Amanda_Rescue_2"),
                     GetText("Amanda_Rescue_3"),
                     GetText("Amanda_Rescue_4")
                 };
                 if (dialogueStage < msgs.Length) Notification.PostTicker(msgs[dialogueStage], false, false);
                 dialogueStage++;
                 dialogueTimer = Game.GameTime + 4000;
             }

             // The state can advance to 9 before all four lines are posted. Any lines left are
             // then never shown, because only state 8 posts them.
             if (player.IsInVehicle() && tracey != null && tracey.IsInVehicle() && tracey.CurrentVehicle == player.CurrentVehicle) {
                 Screen.ShowSubtitle(GetText("Sub_BringHospital"), 5000);
                 if (activityBlip != null) activityBlip.Delete();
                 activityBlip = World.CreateBlip(hospitalDrivePos);
                 activityBlip.Color = BlipColor.Yellow;
                 activityBlip.Name = "Hospital";
                 activityBlip.ShowRoute = true;
                 amandaMissionState = 9;
             }
        }
        else if (amandaMissionState == 9) { // Phase 9: Reach Hospital Drive Point
            // The drive point counts as reached within 10 m. Parking is only prompted here, and
            // state 10 waits for the player to get out.
            if (player.Position.DistanceTo(hospitalDrivePos) < 10f) {
                Screen.ShowSubtitle(GetText("Sub_ParkVehicle"), 5000);
                amandaMissionState = 10;
            }
        }
        else if (amandaMissionState == 10) { // Phase 10: Get out of car -> walk to hospital
            if (!player.IsInVehicle()) {
                // The blip is rebuilt only when it is missing or placed elsewhere, so calls after
                // the player leaves the car keep the same entrance blip.
                if (activityBlip == null || activityBlip.Position != hospitalWalkPos) {
                    if (activityBlip != null) activityBlip.Delete();
                    activityBlip = World.CreateBlip(hospitalWalkPos);
                    activityBlip.Color = BlipColor.Yellow;
                    activityBlip.Name = "Entrance";
                    activityBlip.ShowRoute = true;
                }

                // Comparing the squared distance with 9 means a 3 m radius without taking a square
                // root.
                if ((player.Position - hospitalWalkPos).LengthSquared() < 9f) { // 3 meters
                    Screen.FadeOut(500);
                    Script.Wait(1000);
                    if (tracey != null && tracey.Exists()) {
                        // Normal walk again and injuries healed
                        Function.Call(Hash.RESET_PED_MOVEMENT_CLIPSET, tracey.Handle, 0f);
                        Function.Call(Hash.CLEAR_PED_BLOOD_DAMAGE, tracey.Handle);
                        Function.Call(Hash.RESET_PED_VISIBLE_DAMAGE, tracey.Handle);
                    }
                    // The 100 fee is clamped so the player's money never goes below 0.
                    Game.Player.Money = Math.Max(0, Game.Player.Money - 100);
                    Notification.PostTicker(GetText("Msg_HospitalBill"), false, false);
                    Screen.FadeIn(500);
                    Screen.ShowSubtitle(GetText("Sub_TakeTraceyHome"), 5000);
                    
                    // Mission complete part 1, set up return
                    if (activityBlip != null) activityBlip.Delete();
                    // The home blip at traceyHomeBlipPos is the target that state 11 checks its 15
                    // m radius against.
                    activityBlip = World.CreateBlip(traceyHomeBlipPos);
                    activityBlip.Color = BlipColor.Yellow;
                    activityBlip.Name = "Tracey House";
                    activityBlip.ShowRoute = true;
                    amandaMissionState = 11;
                }
            }
        }
        else if (amandaMissionState == 11) { // Phase 11: Home Sweet Home
            if (player.Position.DistanceTo(traceyHomeBlipPos) < 15f) {
                if (activityBlip != null) activityBlip.Delete();
                Notification.PostTicker(GetText("Amanda_Home_1"), false, false);
                // The two 2000 ms waits block the script so the two home messages appear about 2 s
                // apart.
                Script.Wait(2000);
                Notification.PostTicker(GetText("Amanda_Home_2"), false, false);
                Script.Wait(2000);
                if (tracey != null && tracey.Exists()) {
                    tracey.Task.LeaveVehicle(LeaveVehicleFlags.None);
                    // Gives her about 1 s to get out before her tasks are cleared and the walk is
                    // issued.
                    Script.Wait(1000);
                    Function.Call(Hash.CLEAR_PED_SECONDARY_TASK, tracey.Handle);
                    // Walks her on the nav mesh at speed 1.0 with no timeout (-1).
                    Function.Call(Hash.TASK_FOLLOW_NAV_MESH_TO_COORD, tracey.Handle, traceyFinalWalkPos.X, traceyFinalWalkPos.Y, traceyFinalWalkPos.Z, 1.0f, -1, 0f, 0, 0f);
                    // The state moves to 12 only when Tracey exists. Otherwise state 11 repeats on
                    // the next call inside the 15 m radius, and the messages and waits run again.
                    amandaMissionState = 12;
                }
            }
        }
        else if (amandaMissionState == 12) { // Phase 12: Check completion
            if (tracey != null && tracey.Exists()) {
                // The mission finishes once she is within 2.5 m of traceyFinalWalkPos.
                if (tracey.Position.DistanceTo(traceyFinalWalkPos) < 2.5f) {
                    tracey.Delete();
                    tracey = null;
                    amandaMissionCompleted = true;
                    // SaveINI runs after the completed flag is set, so the saved data records the
                    // completion. Setting the state to 0 then makes later calls return at once.
                    SaveINI();
                    amandaMissionState = 0;
                    if (activityBlip != null) activityBlip.Delete();
                    if (amandaCar != null) amandaCar.Delete();
                    if (amanda != null) amanda.Delete();
                }
            }
        }
    }

    /// <summary>
    /// Spawns eight bouncers with assault rifles. Two stand at the fixed spots and six are
    /// scattered around amandaGuard1. Every spawn is added to amandaGuards for state 3 to count. If
    /// the model does not load within 500 ms, nothing spawns.
    /// </summary>
    private void SpawnAmandaGuardsPhase1()
    {
        Model pedModel = new Model("s_m_m_bouncer_01");
        pedModel.Request(500);
        if (pedModel.IsLoaded) {
            RelationshipGroup rg = World.AddRelationshipGroup("AMANDA_GUARDS");
            // Relationship value 5 is hate, set in both directions so the guards and the player's
            // group attack each other.
            Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 5, rg.Hash, Game.Player.Character.RelationshipGroup.Hash);
            Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 5, Game.Player.Character.RelationshipGroup.Hash, rg.Hash);

            // Exactly 2 Guards at car
            Vector3[] guardSpots = { amandaGuard1, amandaGuard2 };
            foreach (var spot in guardSpots) {
                Ped g = World.CreatePed(pedModel, spot);
                if (g != null) {
                    g.Weapons.Give(WeaponHash.AssaultRifle, 500, true, true);
                    g.RelationshipGroup = rg;
                    // Blocking permanent events keeps the guards on their combat task instead of
                    // reacting to the world around them.
                    g.BlockPermanentEvents = true;
                    g.AddBlip().Color = BlipColor.Red;
                    g.Task.Combat(Game.Player.Character);
                    amandaGuards.Add(g);
                }
            }
            
            // 6 Guards around the car
            System.Random rng = new System.Random();
            for (int i = 0; i < 6; i++) {
                // Each axis offset is NextDouble * 6 - 3, so it falls in the range -3 to 3 m. For
                // example, 0.25 gives -1.5 m.
                Vector3 offset = new Vector3(((float)rng.NextDouble() * 6f) - 3f, ((float)rng.NextDouble() * 6f) - 3f, 0);
                Ped g = World.CreatePed(pedModel, amandaGuard1 + offset);
                if (g != null) {
                    g.Weapons.Give(WeaponHash.AssaultRifle, 500, true, true);
                    g.RelationshipGroup = rg;
                    g.BlockPermanentEvents = true;
                    g.AddBlip().Color = BlipColor.Red;
                    g.Task.Combat(Game.Player.Character);
                    amandaGuards.Add(g);
                }
            }
        }
    }

    /// <summary>
    /// Replaces any existing Tracey with a new, invincible and persistent ragdolled ped at
    /// amandaTraceyPos. It randomises her outfit and saves the chosen drawables into traceyClothes
    /// so the revive in state 7 can put the same clothes back.
    /// </summary>
    private void SpawnAmandaTraceyRagdoll()
    {
        if (tracey != null && tracey.Exists()) tracey.Delete();
        Model model = new Model(traceyModelName);
        model.Request(500);
        if (model.IsLoaded) {
            tracey = World.CreatePed(model, amandaTraceyPos);
            tracey.IsPersistent = true;
            tracey.BlockPermanentEvents = true;
            tracey.IsInvincible = true; // God mode
            
            Function.Call(Hash.SET_PED_RANDOM_COMPONENT_VARIATION, tracey.Handle, 0);
            traceyClothes[0] = Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, tracey.Handle, 11); // T-Shirt
            traceyClothes[1] = Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, tracey.Handle, 4);  // Legs
            traceyClothes[2] = Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, tracey.Handle, 6);  // Shoes
            
            // CanRagdoll is enabled before Ragdoll is called so that she actually collapses.
            tracey.CanRagdoll = true;
            tracey.Ragdoll(-1, RagdollType.NarrowLegs);
        }
    }

    /// <summary>
    /// Spawns eight more guards around a point 10 m behind the player. It reuses the group name
    /// from phase 1 and sets no relationships itself, so it relies on those set there.
    /// </summary>
    private void SpawnAmandaGuardsPhase2()
    {
        Model pedModel = new Model("s_m_m_bouncer_01");
        pedModel.Request(500);
        if (pedModel.IsLoaded) {
            RelationshipGroup rg = World.AddRelationshipGroup("AMANDA_GUARDS");
            Vector3 playerPos = Game.Player.Character.Position;
            Vector3 spawnBase = playerPos - (Game.Player.Character.ForwardVector * 10f); // 10m behind
            
            System.Random rng = new System.Random();
            for (int i = 0; i < 8; i++) {
                // The offsets range from -5 to 5 m on each axis. With the player facing north at
                // the origin, the guards land within ±5 m of (0, -10).
                Vector3 offset = new Vector3(((float)rng.NextDouble() * 10f) - 5f, ((float)rng.NextDouble() * 10f) - 5f, 0);
                Ped g = World.CreatePed(pedModel, spawnBase + offset);
                if (g != null) {
                    g.Weapons.Give(WeaponHash.AssaultRifle, 500, true, true);
                    g.RelationshipGroup = rg;
                    g.BlockPermanentEvents = true;
                    g.AddBlip().Color = BlipColor.Red;
                    g.Task.Combat(Game.Player.Character);
                    amandaGuards.Add(g);
                }
            }
        }
    }

    /// <summary>
    /// Spawns Amanda 15 m behind the player as a persistent boss with a combat MG. She cannot
    /// ragdoll, has 2000 health and takes no critical hits, so a single headshot does not end the
    /// fight.
    /// </summary>
    private void SpawnBossAmanda()
    {
        Model model = new Model("ig_amandatownley");
        model.Request(500);
        if (model.IsLoaded) {
            Vector3 playerPos = Game.Player.Character.Position;
            Vector3 spawnPos = playerPos - (Game.Player.Character.ForwardVector * 15f); // 15m behind
            amanda = World.CreatePed(model, spawnPos);
            
            // MaxHealth is set before Health so the 2000 value is not capped by the ped's default
            // maximum.
            amanda.MaxHealth = 2000;
            amanda.Health = 2000;
            amanda.BlockPermanentEvents = true;
            Function.Call(Hash.SET_PED_SUFFERS_CRITICAL_HITS, amanda.Handle, false);
            amanda.CanRagdoll = false;
            amanda.IsPersistent = true;
            
            amanda.Weapons.Give(WeaponHash.CombatMG, 999, true, true);
            
            // She gets her own group, and it is set to hate the player's group in both directions
            // just like the guards' group.
            RelationshipGroup rg = World.AddRelationshipGroup("BOSS_AMANDA");
            amanda.RelationshipGroup = rg;
            Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 5, rg.Hash, Game.Player.Character.RelationshipGroup.Hash);
            Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 5, Game.Player.Character.RelationshipGroup.Hash, rg.Hash);
            amanda.Task.Combat(Game.Player.Character);
        }
    }

    /// <summary>
    /// Disables controls 19 and 20 (marked as the character wheel) when any mission or activity
    /// flag is set. DISABLE_CONTROL_ACTION lasts only one frame, so this must be called every frame
    /// to stay in effect.
    /// </summary>
    private void DisableCharacterSwitchIfNeeded()
    {
        bool active = missionStarted || activityStage != ActivityStage.None || sneakStage != SneakStage.None || jimmyMissionState != 0 || amandaMissionState != 0 || michaelMissionState != 0;
        if (active) {
            Function.Call(Hash.DISABLE_CONTROL_ACTION, 0, 19, true); // Character wheel
            Function.Call(Hash.DISABLE_CONTROL_ACTION, 0, 20, true);
        }
    }

    /// <summary>
    /// At most once a second, hides peds that use a mission model but are not the tracked mission
    /// ped. Tracey copies are always hidden. Jimmy and Amanda copies are hidden only once their
    /// mission has started or been completed. Migrant-model peds are hidden only during a sneak
    /// stage and within 60 m of the home position.
    /// </summary>
    private void ProcessAmbientHiding()
    {
        if (Game.GameTime < hideAmbientTimer) return;
        // The timer is moved forward before the work starts, so a pass that throws still waits a
        // full second before the next one.
        hideAmbientTimer = Game.GameTime + 1000;
        
        try {
            Ped[] allPeds = World.GetAllPeds();
            int traceyModelHash = new Model(traceyModelName).Hash;
            int jimmyModelHash = new Model("ig_jimmydisanto").Hash;
            int amandaModelHash = new Model("ig_amandatownley").Hash;
            int traceyDecoyModelHash = new Model("s_f_y_migrant_01").Hash;
            
            foreach (Ped p in allPeds) {
                if (p == null || !p.Exists() || p == Game.Player.Character) continue;
                
                bool shouldHide = false;
                bool isMissionPed = false;
                
                if (p.Model.Hash == traceyModelHash) {
                    isMissionPed = true;
                    // Handles are compared because several peds can share a model, and only the
                    // tracked instance may stay visible.
                    if (tracey == null || p.Handle != tracey.Handle) {
                        shouldHide = true;
                    }
                } 
                else if (p.Model.Hash == jimmyModelHash) {
                    isMissionPed = true;
                    if (jimmyMissionCompleted || jimmyMissionState > 0) {
                        if (jimmy == null || p.Handle != jimmy.Handle) {
                            shouldHide = true;
                        }
                    }
                }
                else if (p.Model.Hash == amandaModelHash) {
                    isMissionPed = true;
                    if (amandaMissionCompleted || amandaMissionState > 0) {
                        if (amanda == null || p.Handle != amanda.Handle) {
                            shouldHide = true;
                        }
                    }
                }
                else if (p.Model.Hash == traceyDecoyModelHash) {
                    // Target specific decoy migrants near mission areas
                    isMissionPed = true;
                    if (sneakStage != SneakStage.None && p.Position.DistanceTo(traceyHomeBlipPos) < 60f) {
                        shouldHide = true;
                    }
                }

                if (isMissionPed) {
                    if (shouldHide) {
                        // Hide Ghost
                        p.Opacity = 0;
                        p.IsCollisionEnabled = false;
                        
                        p.IsPositionFrozen = true;
                        if (p.IsInVehicle()) {
                            Vehicle veh = p.CurrentVehicle;
                            if (veh != null && veh.Exists()) {
                                veh.Opacity = 0;
                                veh.IsCollisionEnabled = false;
                            }
                        }

                        // Hide Ghost Held Props (like laptops/bags)
                        Prop[] props = World.GetNearbyProps(p.Position, 2.0f);
                        foreach (var prop in props) {
                            if (prop != null && prop.Exists() && prop.IsAttachedTo(p)) {
                                prop.Opacity = 0;
                                prop.IsCollisionEnabled = false;
                            }
                        }
                    } else {
                        // Show State
                        if (p.Opacity == 0) {
                            p.Opacity = 255;
                            p.IsCollisionEnabled = true;
                            p.IsPositionFrozen = false;
                            if (p.IsInVehicle()) {
                                Vehicle veh = p.CurrentVehicle;
                                if (veh != null && veh.Exists()) {
                                    veh.Opacity = 255;
                                    veh.IsCollisionEnabled = true;
                                }
                            }
                            
                            // Restore Opacity AND Collision for held props
                            Prop[] props = World.GetNearbyProps(p.Position, 2.0f);
                            foreach (var prop in props) {
                                if (prop != null && prop.Exists() && prop.IsAttachedTo(p)) {
                                    prop.Opacity = 255;
                                    prop.IsCollisionEnabled = true;
                                }
                            }
                        }
                    }
                }
            }
        } catch { }
    }
}
