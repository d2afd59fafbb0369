/*
 * Runs a mission against Michael as a numbered state machine held in michaelMissionState, where
 * each call to ProcessMichaelMission checks the current state's condition and, once it is met,
 * does that stage's work and moves to the next number. The stages are a car chase, a forced crash,
 * a guard fight, a boss fight, rescuing Tracey, a hospital visit and taking her home. The spawn
 * helpers fill the shared fields bossMichael, michaelCar, michaelGuards and tracey, which later
 * states read. A single activityBlip field is deleted and replaced at each stage, so only one
 * mission blip is tracked at a time. State 1 expects Michael and his car from
 * SpawnMichaelForMission, and state 0 or a completed mission makes the processor return at once.
 */
using System;
using GTA;
using GTA.Math;
using GTA.Native;
using GTA.UI;
using Screen = GTA.UI.Screen;

public partial class FranklinTraceyStory : Script
{
    private void SpawnMichaelForMission()
    {
        // Any earlier Michael or car is deleted first, so calling this again does not leave a
        // second copy in the world.
        if (bossMichael != null && bossMichael.Exists()) bossMichael.Delete();
        if (michaelCar != null && michaelCar.Exists()) michaelCar.Delete();

        Model mikeModel = new Model(PedHash.Michael);
        Model michaelCarModel = new Model(VehicleHash.Tailgater);
        // Each model gets up to 500 ms to load; if either is still missing, nothing spawns and the
        // deleted references stay in the fields, so state 1 waits because Exists is false.
        mikeModel.Request(500);
        michaelCarModel.Request(500);

        if (mikeModel.IsLoaded && michaelCarModel.IsLoaded)
        {
            // The car and Michael are created at separate positions, and the warp below puts him
            // in the driver's seat.
            michaelCar = World.CreateVehicle(michaelCarModel, jimmyCarPos, 0f);
            bossMichael = World.CreatePed(mikeModel, jimmySpawnPos, 0f);
            
            if (bossMichael != null && michaelCar != null)
            {
                bossMichael.Task.WarpIntoVehicle(michaelCar, VehicleSeat.Driver);
                // Blocking permanent events keeps Michael on his scripted tasks instead of
                // reacting to the world, and persistence keeps the game from cleaning him up.
                bossMichael.BlockPermanentEvents = true;
                bossMichael.IsPersistent = true;
                bossMichael.IsInvincible = true;
                michaelCar.IsPersistent = true;
                michaelCar.IsInvincible = true;
                michaelCar.LockStatus = VehicleLockStatus.Locked;
                bossMichael.Weapons.Give(WeaponHash.MicroSMG, 999, true, true);
                Function.Call(Hash.SET_PED_COMBAT_ATTRIBUTES, bossMichael, 2, true);
                Function.Call(Hash.SET_DRIVER_ABILITY, bossMichael, 1.0f);
                Function.Call(Hash.SET_DRIVER_AGGRESSIVENESS, bossMichael, 1.0f);

                RelationshipGroup michaelGroup = World.AddRelationshipGroup("BOSS_MICHAEL");
                bossMichael.RelationshipGroup = michaelGroup;
                // Relationships are set one direction per call, so both calls are needed to make
                // Michael and the player's group feel the same about each other.
                Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 5, michaelGroup.Hash, Game.Player.Character.RelationshipGroup.Hash);
                Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 5, Game.Player.Character.RelationshipGroup.Hash, michaelGroup.Hash);
            }
        }
    }

    private void ProcessMichaelMission()
    {
        // Zero means no mission is running, so nothing below runs until a state is assigned.
        if (michaelMissionCompleted || michaelMissionState == 0) return;

        Ped player = Game.Player.Character;

        // State 1: Wait for Player to approach Michael
        if (michaelMissionState == 1)
        {
            if (bossMichael != null && bossMichael.Exists())
            {
                 // The chase starts once the player is within 30 units of Michael.
                 if (player.Position.DistanceTo(bossMichael.Position) < 30f)
                 {
                     michaelCar.IsEngineRunning = true;
                     // Turning every proof flag on for Michael and the car stops the chase from
                     // ending early through damage before the scripted crash.
                     Function.Call(Hash.SET_ENTITY_PROOFS, bossMichael, true, true, true, true, true, true, true, true);
                     Function.Call(Hash.SET_ENTITY_PROOFS, michaelCar, true, true, true, true, true, true, true, true);
                     
                      // Speed 50 with a 5-unit stop range, inside the 15 units at which state 2
                      // triggers the crash.
                      bossMichael.Task.DriveTo(michaelCar, michaelCrashPos, 50f, VehicleDrivingFlags.StopForPeds | VehicleDrivingFlags.SwerveAroundAllVehicles, 5f);
                     
                     // The subtitle stays up for 10 seconds while Michael drives off.
                     Screen.ShowSubtitle(GetText("Sub_FollowAttackMichael"), 10000);
                     
                     if (activityBlip != null) activityBlip.Delete();
                     activityBlip = bossMichael.AddBlip();
                     activityBlip.Color = BlipColor.Red;
                     activityBlip.Name = "Michael";
                     
                     // The first insult is due 2 seconds after the chase starts.
                     michaelDialogueTimer = Game.GameTime + 2000;
                     michaelDialogueStage = 0;
                     michaelMissionState = 2;
                 }
            }
        }
        // State 2: Michael Driving, throwing insults
        else if (michaelMissionState == 2)
        {
            if (bossMichael != null && bossMichael.Exists())
            {
                // Insults come 4 seconds apart, and the stage bound of 5 keeps the index inside
                // the five-entry array; for example, stage 4 posts the fifth line, the stage
                // becomes 5, and no more are posted.
                if (Game.GameTime > michaelDialogueTimer && michaelDialogueStage < 5)
                {
                    string[] insults = {
                        GetText("Michael_Chase_1"),
                        GetText("Michael_Chase_2"),
                        GetText("Michael_Chase_3"),
                        GetText("Michael_Chase_4"),
                        GetText("Michael_Chase_5")
                    };
                    Notification.PostTicker(insults[michaelDialogueStage], false, false);
                    michaelDialogueStage++;
                    michaelDialogueTimer = Game.GameTime + 4000;
                }
                
                // The crash check runs every call regardless of the insults, so reaching the crash
                // point can cut the remaining insults short.
                if (bossMichael.Position.DistanceTo(michaelCrashPos) < 15f)
                {
                     Notification.PostTicker(GetText("Michael_Crash"), false, false);
                     
                      bossMichael.Task.LeaveVehicle(LeaveVehicleFlags.None);
                      michaelCar.IsEngineRunning = false;
                      // Engine health at zero and two burst tyres, indexes 0 and 1, leave the car
                      // unable to carry Michael off again.
                      michaelCar.EngineHealth = 0f;
                      Function.Call(Hash.SET_VEHICLE_TYRE_BURST, michaelCar, 0, true, 1000.0f);
                      Function.Call(Hash.SET_VEHICLE_TYRE_BURST, michaelCar, 1, true, 1000.0f);

                     Screen.ShowSubtitle(GetText("Sub_LeaveCar"), 5000);
                     michaelMissionState = 3;
                }
            }
        }
        // State 3: Player leaves car, Michael flees but is spotted
        else if (michaelMissionState == 3)
        {
            if (bossMichael != null && bossMichael.Exists())
            {
                // FleeFrom is issued once Michael is on foot, and again only if he stops fleeing
                // while the player is still driving.
                if (!bossMichael.IsInVehicle() && !bossMichael.IsFleeing)
                {
                    // The -1 duration makes him flee with no time limit.
                    bossMichael.Task.FleeFrom(player, -1);
                    if (activityBlip != null) activityBlip.Color = BlipColor.Blue;
                }
            }
            
                // This check sits outside the Michael block, so the guards spawn as soon as the
                // player is on foot, even if Michael no longer exists.
                if (!player.IsInVehicle())
                {
                    SpawnMichaelGroundGuards();
                    Screen.ShowSubtitle(GetText("Sub_KillGuards"), 5000);
                    michaelMissionState = 4;
                }
        }
        // State 4: Kill the guards
        else if (michaelMissionState == 4)
        {
            // allDead starts true, so guards that no longer exist count as dead, and an empty list
            // moves straight on to the boss fight.
            bool allDead = true;
            foreach (var guard in michaelGuards)
            {
                if (guard != null && guard.Exists())
                {
                    if (guard.IsDead)
                    {
                        // Dead guards lose their blips so the map only shows living targets.
                        if (guard.AttachedBlip != null) guard.AttachedBlip.Delete();
                    }
                    else
                    {
                        allDead = false;
                    }
                }
            }

                if (allDead)
                {
                    if (bossMichael != null && bossMichael.Exists())
                    {
                        bossMichael.Task.ClearAll();
                        // Michael's invincibility and proofs come off here, so this is the first
                        // point where he can be killed.
                        bossMichael.IsInvincible = false;
                        Function.Call(Hash.SET_ENTITY_PROOFS, bossMichael, false, false, false, false, false, false, false, false);
                        // He gets 2000 health, no critical hits and no ragdolling, which makes him
                        // a long fight compared with the guards.
                        bossMichael.MaxHealth = 2000;
                        bossMichael.Health = 2000;
                        Function.Call(Hash.SET_PED_SUFFERS_CRITICAL_HITS, bossMichael, false);
                        bossMichael.CanRagdoll = false;
                        bossMichael.Weapons.Give(WeaponHash.CombatMG, 999, true, true);
                        bossMichael.Task.Combat(player, TaskCombatFlags.None, (TaskThreatResponseFlags)16);
                        if (activityBlip != null) activityBlip.Color = BlipColor.Red;
                    }
                    Screen.ShowSubtitle(GetText("Sub_KillMichael"), 10000);
                    michaelMissionState = 5;
                }
        }
        // State 5: Kill Michael, then mark Tracey's location
        else if (michaelMissionState == 5)
        {
            // If Michael no longer exists, this state keeps waiting.
            if (bossMichael != null && bossMichael.Exists())
            {
                if (bossMichael.IsDead)
                {
                    // A ticker, so the subtitle below does not replace it in the same tick.
                    Notification.PostTicker(GetText("Sub_MichaelDead"), false, false);
                    
                    if (activityBlip != null) activityBlip.Delete();

                    Screen.ShowSubtitle(GetText("Sub_GoToTracey"), 10000);
                    // The route goes to Tracey's blip position, which is separate from the spot
                    // where she is spawned later.
                    activityBlip = World.CreateBlip(traceyRescueBlipPosMichael);
                    activityBlip.Color = BlipColor.Pink;
                    activityBlip.Name = "Tracey";
                    activityBlip.ShowRoute = true;
                    
                    michaelMissionState = 6;
                }
            }
        }
        // State 6: Wait for Player to leave vehicle
        else if (michaelMissionState == 6)
        {
            // Getting within 15 units of the blip only prompts the player to leave the vehicle;
            // Tracey is not spawned yet.
            if (player.Position.DistanceTo(traceyRescueBlipPosMichael) < 15f)
            {
                Screen.ShowSubtitle(GetText("Sub_LeaveVehicle"), 5000);
                michaelMissionState = 7;
            }
        }
        // State 7: Wait for Player to reach Tracey, then show Tracey ragdolled and unconscious
        else if (michaelMissionState == 7)
        {
            // Both Tracey's spawn and the 3-unit reach check wait until the player is on foot.
            if (!player.IsInVehicle())
            {
                 if (tracey == null || !tracey.Exists())
                 {
                     SpawnMichaelTraceyRagdoll();
                     // A model that did not load in time leaves her unspawned; the next tick tries
                     // again.
                     if (tracey == null || !tracey.Exists()) return;
                     
                     // Add blip to Tracey when approached
                     if (activityBlip != null) activityBlip.Delete();
                     // Her blip is added only when she is first spawned, not on later calls.
                     activityBlip = tracey.AddBlip();
                     activityBlip.Color = BlipColor.Pink;
                     activityBlip.Name = "Tracey";
                 }

                  // The player must get within 3 units of her actual spawn position.
                  if (player.Position.DistanceTo(traceyRescuePosMichael) < 3f)
                  {
                       // Script.Wait blocks the script for a second after the fade starts, so the
                       // screen is dark while she is revived and restyled.
                       Screen.FadeOut(500);
                       Script.Wait(1000);
                       
                        if (tracey != null && tracey.Exists())
                        {
                            tracey.CancelRagdoll();
                            tracey.Resurrect();
                            tracey.Health = 200;
                            Function.Call(Hash.REQUEST_ANIM_SET, "move_m@drunk@verydrunk");
                            // The drunk walk clipset gets up to 20 waits of 50 ms, about one
                            // second, and is applied whether or not it finished loading.
                            for (int i = 0; i < 20 && !Function.Call<bool>(Hash.HAS_ANIM_SET_LOADED, "move_m@drunk@verydrunk"); i++) Script.Wait(50);
                            Function.Call(Hash.SET_PED_MOVEMENT_CLIPSET, tracey, "move_m@drunk@verydrunk", 1.0f);
                            
                            // Damage and blood are applied again after Resurrect, so she still
                            // looks injured while walking.
                            Function.Call(Hash.APPLY_PED_DAMAGE_PACK, tracey, "BigHitByVehicle", 0.0f, 1.0f);
                            Function.Call(Hash.APPLY_PED_BLOOD, tracey, 3, 0.0f, 0.0f, 0.0f, "wound_sheet");
                            tracey.Task.ClearAll();
                            
                            // The follow offset of -1 on Y keeps her a step behind the player.
                            Function.Call(Hash.TASK_FOLLOW_TO_OFFSET_OF_ENTITY, tracey, player, 0f, -1f, 0f, 1.0f, -1, 1.0f, true);
                            // Joining the player's group, with never-leave set, is what keeps her
                            // with the player until she is put in the car.
                            Function.Call(Hash.SET_PED_AS_GROUP_MEMBER, tracey, Function.Call<int>(Hash.GET_PLAYER_GROUP, Game.Player));
                            Function.Call(Hash.SET_PED_NEVER_LEAVES_GROUP, tracey, true);
                        }

                        Screen.FadeIn(500);
                        
                        // Rescue dialogue starts one second after the fade-in.
                        michaelDialogueTimer = Game.GameTime + 1000;
                        michaelDialogueStage = 0;
                        michaelMissionState = 8;
                   }
            }
        }
        // State 8: Player drives back, Led by dialogue -> Tracey enters seat 0
        else if (michaelMissionState == 8)
        {
            if (player.IsInVehicle() && tracey != null && tracey.Exists() && !tracey.IsInVehicle())
            {
                 // The enter task is issued only while she is not already entering, so it is not
                 // restarted every call; the passenger seat is preferred, and any seat is used if
                 // it is taken.
                 if (!tracey.IsEnteringVehicle)
                 {
                     Vehicle playerCar = player.CurrentVehicle;
                     if (playerCar.IsSeatFree(VehicleSeat.Passenger))
                     {
                         tracey.Task.EnterVehicle(playerCar, VehicleSeat.Passenger, -1, 1f, EnterVehicleFlags.None);
                     }
                     else
                     {
                         tracey.Task.EnterVehicle(playerCar, VehicleSeat.Any, -1, 1f, EnterVehicleFlags.None);
                     }
                 }
            }
            
            // Four rescue lines, 4 seconds apart, with the same index bound used for the insults.
            if (Game.GameTime > michaelDialogueTimer && michaelDialogueStage < 4)
            {
                string[] lines = {
                    GetText("Michael_Rescue_1"),
                    GetText("Michael_Rescue_2"),
                    GetText("Michael_Rescue_3"),
                    GetText("Michael_Rescue_4")
                };
                Notification.PostTicker(lines[michaelDialogueStage], false, false);
                michaelDialogueStage++;
                michaelDialogueTimer = Game.GameTime + 4000;
            }
            
            // The mission moves on only when Tracey is in the same vehicle as the player, not just
            // any vehicle.
            if (player.IsInVehicle() && tracey.IsInVehicle() && tracey.CurrentVehicle == player.CurrentVehicle)
            {
                Screen.ShowSubtitle(GetText("Sub_BringHospital"), 5000);
                if (activityBlip != null) activityBlip.Delete();
                activityBlip = World.CreateBlip(hospitalDrivePos);
                activityBlip.Color = BlipColor.Yellow;
                activityBlip.Name = "Hospital";
                activityBlip.ShowRoute = true;
                michaelMissionState = 9;
            }
        }
        // State 9: Player drives to hospital entrance
        else if (michaelMissionState == 9)
        {
            // Arriving within 10 units of the drive position only asks the player to park.
            if (player.Position.DistanceTo(hospitalDrivePos) < 10f)
            {
                Screen.ShowSubtitle(GetText("Sub_ParkVehicle"), 5000);
                michaelMissionState = 10;
            }
        }
        // State 10: Player walked in, Tracey stays in car. $100 deducted.
        else if (michaelMissionState == 10)
        {
            if (!player.IsInVehicle())
            {
                // The entrance blip is rebuilt only when it is missing or points elsewhere, so
                // repeated calls do not recreate it each time.
                if (activityBlip == null || activityBlip.Position != hospitalWalkPos)
                {
                    if (activityBlip != null) activityBlip.Delete();
                    activityBlip = World.CreateBlip(hospitalWalkPos);
                    activityBlip.Color = BlipColor.Yellow;
                    activityBlip.Name = "Entrance";
                    activityBlip.ShowRoute = true;
                }

                if (player.Position.DistanceTo(hospitalWalkPos) < 3f)
                {
                    // The fade and one-second wait cover Tracey's treatment while she stays in the
                    // car.
                    Screen.FadeOut(500);
                    Script.Wait(1000);
                    
                    if (tracey != null && tracey.Exists())
                    {
                        // Restoring the normal walk and clearing blood and visible damage show
                        // that she has been treated.
                        Function.Call(Hash.RESET_PED_MOVEMENT_CLIPSET, tracey, 0.0f);
                        Function.Call(Hash.CLEAR_PED_BLOOD_DAMAGE, tracey);
                        Function.Call(Hash.RESET_PED_VISIBLE_DAMAGE, tracey);
                    }
                    
                    // Math.Max keeps money from going negative; with 60 dollars the player ends at
                    // 0 instead of -40.
                    Game.Player.Money = Math.Max(0, Game.Player.Money - 100);
                    Notification.PostTicker(GetText("Msg_HospitalBill"), false, false);
                    
                    Screen.FadeIn(500);
                    Screen.ShowSubtitle(GetText("Sub_TakeTraceyHome"), 5000);
                    
                    if (activityBlip != null) activityBlip.Delete();
                    activityBlip = World.CreateBlip(traceyHomeBlipPos);
                    activityBlip.Color = BlipColor.Yellow;
                    activityBlip.Name = "Tracey House";
                    activityBlip.ShowRoute = true;
                    
                    michaelMissionState = 11;
                }
            }
        }
        // State 11: Player drives to Tracey House door
        else if (michaelMissionState == 11)
        {
            // Within 15 units of the house, the home line plays, followed by a blocking 2-second
            // wait.
            if (player.Position.DistanceTo(traceyHomeBlipPos) < 15f)
            {
                if (activityBlip != null) activityBlip.Delete();
                
                 Notification.PostTicker(GetText("Michael_Home_1"), false, false);
                
                Script.Wait(2000);
                
                if (tracey != null && tracey.Exists())
                {
                    // After leaving the vehicle and a one-second wait, her tasks are cleared so
                    // the nav-mesh walk replaces the group follow.
                    tracey.Task.LeaveVehicle(LeaveVehicleFlags.None);
                    Script.Wait(1000);
                    Function.Call(Hash.CLEAR_PED_TASKS, tracey);
                    Function.Call(Hash.TASK_FOLLOW_NAV_MESH_TO_COORD, tracey, traceyFinalWalkPos.X, traceyFinalWalkPos.Y, traceyFinalWalkPos.Z, 1.0f, -1, 0.0f, 0, 0.0f);
                    // The state moves on only if Tracey still exists; otherwise it stays at 11.
                    michaelMissionState = 12;
                }
            }
        }
        // State 12: Tracey walks inside alive. Delete Tracey and finish.
        else if (michaelMissionState == 12)
        {
            if (tracey != null && tracey.Exists())
            {
                // She counts as inside once she is within 2.5 units of the final walk point.
                if (tracey.Position.DistanceTo(traceyFinalWalkPos) < 2.5f)
                {
                    tracey.Delete();
                    tracey = null;
                    // Completion is saved through SaveINI, and state 0 together with the completed
                    // flag makes later calls return at once.
                    michaelMissionCompleted = true;
                    SaveINI();
                    michaelMissionState = 0;
                    
                    if (activityBlip != null) activityBlip.Delete();
                    // Michael and his car are deleted only at the very end, so his body and the
                    // wreck stay in the world throughout the rescue.
                    if (bossMichael != null) bossMichael.Delete();
                    if (michaelCar != null) michaelCar.Delete();
                }
            }
        }
    }

    private void SpawnMichaelGroundGuards()
    {
        // The guards share one security model that gets up to 500 ms to load; if it does not load,
        // no guards are added.
        Model pedModel = new Model("s_m_m_security_01");
        pedModel.Request(500);
        if (pedModel.IsLoaded)
        {
            RelationshipGroup mikeGuardsGroup = World.AddRelationshipGroup("MICHAEL_GROUND_GUARDS");
            Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 5, mikeGuardsGroup.Hash, Game.Player.Character.RelationshipGroup.Hash);
            Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 5, Game.Player.Character.RelationshipGroup.Hash, mikeGuardsGroup.Hash);
            // The guards' group is set to level 0 toward itself, separately from the level 5 used
            // both ways with the player's group.
            Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 0, mikeGuardsGroup.Hash, mikeGuardsGroup.Hash);

            Random random = new Random();
            // Next has an exclusive upper bound, so 6 to 10 guards spawn.
            int guardCount = random.Next(6, 11);
            for (int i = 0; i < guardCount; i++)
            {
                // Each axis offset falls within -10 to +10; for example, a NextDouble of 0.25
                // gives 0.25 * 20 - 10 = -5.
                Vector3 offset = new Vector3((float)(random.NextDouble() * 20.0 - 10.0), (float)(random.NextDouble() * 20.0 - 10.0), 0f);
                Ped guard = World.CreatePed(pedModel, michaelCrashPos + offset, 0f);
                if (guard != null)
                {
                    guard.Weapons.Give(WeaponHash.CarbineRifle, 500, true, true);
                    guard.RelationshipGroup = mikeGuardsGroup;
                    // Blocking events keeps each guard on the combat task issued below.
                    guard.BlockPermanentEvents = true;
                    guard.AddBlip().Color = BlipColor.Red;
                    guard.Task.Combat(Game.Player.Character, TaskCombatFlags.None, (TaskThreatResponseFlags)16);
                    // Each guard is added to michaelGuards, which state 4 scans to decide whether
                    // all of them are dead.
                    michaelGuards.Add(guard);
                }
            }
        }
    }

    /// <summary>
    /// Spawns Tracey at traceyRescuePosMichael as a persistent, invincible ped with vehicle-hit
    /// damage and blood, then ragdolls her with -1 as the duration so she lies on the ground until
    /// state 7 cancels the ragdoll and resurrects her. Any earlier Tracey is deleted first, and if
    /// the model does not load within 500 ms, tracey keeps its deleted reference, which state 7
    /// sees as not existing and retries on the next call.
    /// </summary>
    private void SpawnMichaelTraceyRagdoll()
    {
        if (tracey != null && tracey.Exists()) tracey.Delete();
        
        Model model = new Model(traceyModelName);
        model.Request(500);
        if (model.IsLoaded)
        {
            tracey = World.CreatePed(model, traceyRescuePosMichael, 0f);
            tracey.IsPersistent = true;
            tracey.BlockPermanentEvents = true;
            tracey.IsInvincible = true;
            
            Function.Call(Hash.SET_PED_RANDOM_COMPONENT_VARIATION, tracey, 0);
            tracey.CanRagdoll = true;
            Function.Call(Hash.APPLY_PED_DAMAGE_PACK, tracey, "BigHitByVehicle", 0.0f, 1.0f);
            Function.Call(Hash.APPLY_PED_BLOOD, tracey, 3, 0.0f, 0.0f, 0.0f, "wound_sheet");
            tracey.Ragdoll(-1, RagdollType.NarrowLegs);
        }
    }
}
