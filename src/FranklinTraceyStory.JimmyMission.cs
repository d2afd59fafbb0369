/*
 * Runs a multi-stage mission as a state machine keyed on jimmyMissionState. Each call to
 * ProcessJimmyMission runs only the branch for the current state, and that branch moves to the
 * next state once its condition is met, such as a distance, a set of deaths or both peds sharing a
 * vehicle. The method is therefore meant to be called repeatedly. The stages spawn a driver the
 * player follows, send two guard waves against the player, stage a boss fight whose weapons mirror
 * the player's, and escort the rescued ped to a hospital and then home. The single blip field
 * jimmyBlip is reused for every waypoint and deleted before each replacement.
 */
using System;
using GTA;
using GTA.Math;
using GTA.Native;
using GTA.UI;

public partial class FranklinTraceyStory : Script
{
    private void ProcessJimmyMission()
    {
        // Once jimmyMissionCompleted is set this returns at once. State 0 also matches no branch
        // below, so the mission idles there.
        if (jimmyMissionCompleted) return;
        Ped p = Game.Player.Character;

        if (jimmyMissionState == 1)
        {
            float dist = p.Position.DistanceTo(jimmySpawnPos);
            bool trigger = false;
            
            // Spawning waits until the spawn point is out of the player's view: always beyond 50
            // m, and between 15 and 50 m only when facing away. Example: at 30 m with the spawn
            // point straight behind, the dot product of the forward vector and the direction to it
            // is about -1, so trigger is set. Within 15 m it is never set.
            if (dist > 50f) trigger = true;
            else if (dist > 15f)
            {
                Vector3 dir = (jimmySpawnPos - p.Position).Normalized;
                if (Vector3.Dot(p.ForwardVector, dir) < 0f) trigger = true;
            }

            if (trigger)
            {
                Model jimmyModel = new Model("ig_jimmydisanto");
                Model carModel = new Model(-1177863319);
                // Each model is requested with a 500 ms timeout. If either is still unloaded,
                // nothing is created and the state stays 1, so the attempt repeats on a later
                // call.
                jimmyModel.Request(500);
                carModel.Request(500);

                if (jimmyModel.IsLoaded && carModel.IsLoaded)
                {
                    jimmyCar = World.CreateVehicle(carModel, jimmyCarPos, 0f);
                    jimmy = World.CreatePed(jimmyModel, jimmySpawnPos, 0f);

                    // If either entity failed to spawn, the state stays 1 and spawning is tried
                    // again.
                    if (jimmy != null && jimmyCar != null)
                    {
                        jimmy.Task.WarpIntoVehicle(jimmyCar, VehicleSeat.Driver);
                        // BlockPermanentEvents stops the ped from reacting to world events on its
                        // own, so scripted tasks are not overridden. Persistence keeps both
                        // entities from being cleaned up while the player is away.
                        jimmy.BlockPermanentEvents = true;
                        jimmy.IsPersistent = true;
                        jimmyCar.IsPersistent = true;
                        
                        jimmyBlip = jimmy.AddBlip();
                        jimmyBlip.Color = BlipColor.Red;
                        jimmyBlip.Name = "Jimmy";

                        jimmyMissionState = 2;
                    }
                }
            }
        }
        else if (jimmyMissionState == 2)
        {
            // The drive starts only once the player comes within 15 m of the spawned ped. Both ped
            // and car are made invincible and given every proof flag, so the lead cannot be ended
            // early by damage.
            if (jimmy != null && jimmy.Exists() && p.Position.DistanceTo(jimmy.Position) < 15f)
            {
                Notification.PostTicker(GetRandomText("Jimmy_Taunts"), false, false);
                Screen.ShowSubtitle(GetText("Sub_FollowJimmy"), 6000);
                
                jimmy.IsInvincible = true;
                jimmyCar.IsInvincible = true;
                
                Function.Call(Hash.SET_ENTITY_PROOFS, jimmy.Handle, true, true, true, true, true, true, true, true);
                Function.Call(Hash.SET_ENTITY_PROOFS, jimmyCar.Handle, true, true, true, true, true, true, true, true);
                
                // The last argument, 5, is the stopping distance, inside the 10 m of jimmyDestPos
                // that state 3 checks for arrival.
                jimmy.Task.DriveTo(jimmyCar, jimmyDestPos, 50.0f, VehicleDrivingFlags.StopForPeds | VehicleDrivingFlags.SwerveAroundAllVehicles, 5f);

                jimmyMissionState = 3;
            }
        }
        else if (jimmyMissionState == 3)
        {
            // Guards spawn once, either when the player nears jimmyTriggerPos or, if the player
            // lags behind, when the driver arrives. guardsSpawned prevents a second set whichever
            // happens first.
            if (!guardsSpawned && p.Position.DistanceTo(jimmyTriggerPos) < 20f)
            {
                Screen.ShowSubtitle(GetText("Sub_LeaveCar"), 5000);
                SpawnJimmyGuards();
                guardsSpawned = true;
            }

            if (jimmy != null && jimmy.Exists())
            {
                if (jimmy.Position.DistanceTo(jimmyDestPos) < 10f)
                {
                    if (!guardsSpawned)
                    {
                        SpawnJimmyGuards();
                        guardsSpawned = true;
                    }

                    // Unfreeze nearby props
                    Prop[] props = World.GetNearbyProps(jimmy.Position, 50f, new Model[] { });
                    // Every prop within 50 m of the driver is unfrozen so physics can move it. An
                    // empty model array means props are not filtered by model.
                    foreach (Prop nearProp in props)
                    {
                        if (nearProp != null && nearProp.Exists())
                        {
                            nearProp.IsPositionFrozen = false;
                        }
                    }

                    jimmy.Task.LeaveVehicle();
                    jimmyMissionState = 4;
                    // Clearing jimmyWalking lets state 4 issue the walk task exactly once, after
                    // the ped is out of the car.
                    jimmyWalking = false;
                }
            }
        }
        else if (jimmyMissionState == 4)
        {
            if (!p.IsInVehicle())
            {
                // The 100 ms subtitle is reshown on each call, so it stays up only while the
                // player is on foot.
                Screen.ShowSubtitle(GetText("Sub_Wait"), 100);
            }

            if (jimmy != null && jimmy.Exists())
            {
                if (!jimmyWalking && !jimmy.IsInVehicle())
                {
                    jimmy.Task.FollowNavMeshTo(jimmyVanishPos, null, -1, 0.25f);
                    jimmyWalking = true;
                }

                // Reaching within 2 m of jimmyVanishPos removes the driver, its car and its blip,
                // then turns the first guard wave on the player. This is the only way into state
                // 5.
                if (jimmy.Position.DistanceTo(jimmyVanishPos) < 2f)
                {
                    if (jimmyBlip != null) jimmyBlip.Delete();
                    jimmy.Delete();
                    if (jimmyCar != null) jimmyCar.Delete();
                    Screen.ShowSubtitle(GetText("Sub_KillGuards"), 5000);
                    MakeGuardsHostile();
                    jimmyMissionState = 5;
                }
            }
        }
        else if (jimmyMissionState == 5)
        {
            // A guard blocks progress only if it exists and is alive, so null or despawned guards
            // count as dead. An empty list counts as all dead, for example when the guard model
            // failed to load.
            bool allDead = true;
            foreach (Ped g in jimmyGuards)
            {
                if (g != null && g.Exists() && !g.IsDead)
                {
                    allDead = false;
                    break;
                }
            }

            if (allDead)
            {
                // Both new groups are placed at traceyRescuePos. The second wave does nothing
                // until state 6 calls MakeWave2Hostile.
                SpawnTraceyRagdoll();
                SpawnWave2Guards();
                
                if (jimmyBlip != null) jimmyBlip.Delete();
                jimmyBlip = World.CreateBlip(infiltrationPos);
                jimmyBlip.Color = BlipColor.Yellow;
                jimmyBlip.Name = "Breach";
                jimmyBlip.ShowRoute = true;
                
                Screen.ShowSubtitle(GetText("Sub_Breach"), 5000);
                jimmyMissionState = 6;
            }
        }
        else if (jimmyMissionState == 6)
        {
            // States 6 to 10 reapply the indefinite script-controlled ragdoll on every call so the
            // rescued ped stays limp.
            if (tracey != null && tracey.Exists()) tracey.Ragdoll(-1, RagdollType.ScriptControl);
            
            if (p.Position.DistanceTo(infiltrationPos) < 4f)
            {
                if (jimmyBlip != null) jimmyBlip.Delete();
                MakeWave2Hostile();
                Screen.ShowSubtitle(GetText("Sub_KillGuards"), 5000);
                jimmyMissionState = 7;
            }
        }
        else if (jimmyMissionState == 7)
        {
            // The second wave uses the same rule as the first: only existing, living guards keep
            // the state at 7.
            if (tracey != null && tracey.Exists()) tracey.Ragdoll(-1, RagdollType.ScriptControl);

            bool allDead = true;
            foreach (Ped g in wave2Guards)
            {
                if (g != null && g.Exists() && !g.IsDead)
                {
                    allDead = false;
                    break;
                }
            }

            if (allDead)
            {
                // The player is switched to fists before the boss fight. ManageBossJimmyBehavior
                // answers unarmed or melee play with melee weapons.
                p.Weapons.Select(WeaponHash.Unarmed);
                if (jimmyBlip != null) jimmyBlip.Delete();
                // If the ped failed to spawn, the blip falls back to the fixed rescue position, so
                // a blip is always assigned before its colour is set.
                if (tracey != null && tracey.Exists()) jimmyBlip = tracey.AddBlip();
                else jimmyBlip = World.CreateBlip(traceyRescuePos);
                jimmyBlip.Color = BlipColor.Pink;
                jimmyBlip.Name = "Tracey";
                jimmyBlip.ShowRoute = true;
                jimmyMissionState = 8;
            }
        }
        else if (jimmyMissionState == 8)
        {
            if (tracey != null && tracey.Exists()) tracey.Ragdoll(-1, RagdollType.ScriptControl);
            
            // Within 5 m of the rescue spot, the boss spawns behind the player and replaces
            // whatever the jimmy field held.
            if (p.Position.DistanceTo(traceyRescuePos) < 5f)
            {
                SpawnBossJimmy();
                Screen.ShowSubtitle(GetText("Sub_KillJimmy"), 10000);
                jimmyMissionState = 9;
            }
        }
        else if (jimmyMissionState == 9)
        {
            if (tracey != null && tracey.Exists()) tracey.Ragdoll(-1, RagdollType.ScriptControl);

            // The death check needs the boss to still exist. While it lives, its weapon logic runs
            // on every call.
            if (jimmy != null && jimmy.Exists())
            {
                if (jimmy.IsDead)
                {
                    Screen.ShowSubtitle(GetText("Sub_JimmyDead"), 5000);
                    if (jimmyBlip != null) jimmyBlip.Delete();
                    if (tracey != null && tracey.Exists()) jimmyBlip = tracey.AddBlip();
                    else jimmyBlip = World.CreateBlip(traceyRescuePos);
                    jimmyBlip.Color = BlipColor.Pink;
                    jimmyBlip.Name = "Tracey";
                    jimmyMissionState = 10;
                }
                else
                {
                    ManageBossJimmyBehavior();
                }
            }
        }
        else if (jimmyMissionState == 10)
        {
            if (tracey != null && tracey.Exists()) tracey.Ragdoll(-1, RagdollType.ScriptControl);

            if (p.Position.DistanceTo(traceyRescuePos) < 3f)
            {
                // Script.Wait pauses this script for one second while the screen is dark, so the
                // revive happens off-screen. The fade-out takes 500 ms of that second.
                Screen.FadeOut(500);
                Script.Wait(1000);

                if (tracey != null && tracey.Exists())
                {
                    tracey.CancelRagdoll();
                    tracey.Resurrect();
                    tracey.Health = 200;
                    Function.Call(Hash.CLEAR_PED_BLOOD_DAMAGE, tracey.Handle);
                    Function.Call(Hash.REQUEST_ANIM_SET, "move_m@drunk@verydrunk");
                    // Waits at most 20 × 50 ms = 1 s for the walk set to load. The clipset is
                    // applied afterwards whether or not loading finished.
                    for (int i = 0; i < 20 && !Function.Call<bool>(Hash.HAS_ANIM_SET_LOADED, "move_m@drunk@verydrunk"); i++) Script.Wait(50);
                    Function.Call(Hash.SET_PED_MOVEMENT_CLIPSET, tracey.Handle, "move_m@drunk@verydrunk", 1.0f);
                    tracey.Task.ClearAll();
                    // The offset (0, -1, 0) relative to the player keeps her one metre behind. She
                    // then joins the player's group and never leaves it, so she keeps following.
                    Function.Call(Hash.TASK_FOLLOW_TO_OFFSET_OF_ENTITY, tracey.Handle, p.Handle, 0f, -1f, 0f, 1f, -1, 1.0f, true);
                    Function.Call(Hash.SET_PED_AS_GROUP_MEMBER, tracey.Handle, Function.Call<int>(Hash.GET_PLAYER_GROUP, Game.Player));
                    Function.Call(Hash.SET_PED_NEVER_LEAVES_GROUP, tracey.Handle, true);
                }
                Screen.FadeIn(500);

                // The first dialogue line is due one second after the fade-in.
                dialogueTimer = Game.GameTime + 1000;
                dialogueStage = 0;
                jimmyMissionState = 11;
            }
        }
        else if (jimmyMissionState == 11)
        {
            // While the player is in a vehicle and she is on foot, she is sent to the front
            // passenger seat if it is free, otherwise to any seat. The IsEnteringVehicle check
            // stops the task being reissued while she is already getting in.
            if (p.IsInVehicle() && tracey != null && tracey.Exists() && !tracey.IsInVehicle())
            {
                if (!tracey.IsEnteringVehicle)
                {
                    Vehicle veh = p.CurrentVehicle;
                    if (veh.IsSeatFree(VehicleSeat.Passenger)) tracey.Task.EnterVehicle(veh, VehicleSeat.Passenger, -1, 1.0f, EnterVehicleFlags.None);
                    else tracey.Task.EnterVehicle(veh, VehicleSeat.Any, -1, 1.0f, EnterVehicleFlags.None);
                }
            }

            // Seven lines are shown 4 s apart: stage 0 at about 1 s, stage 6 at about 25 s. Once
            // dialogueStage reaches 7 no more are posted, so the length check matches the < 7
            // test.
            if (Game.GameTime > dialogueTimer && dialogueStage < 7)
            {
                string[] texts = new string[] {
                    GetText("Jimmy_Rescue_1"),
                    GetText("Jimmy_Rescue_2"),
                    GetText("Jimmy_Rescue_3"),
                    GetText("Jimmy_Rescue_4"),
                    GetText("Jimmy_Rescue_5"),
                    GetText("Jimmy_Rescue_6"),
                    GetText("Jimmy_Rescue_7")
                };
                if (dialogueStage < texts.Length) Notification.PostTicker(texts[dialogueStage], false, false);
                dialogueStage++;
                dialogueTimer = Game.GameTime + 4000;
            }

            // Leaving state 11 also stops the dialogue, so any lines not yet shown are skipped.
            if (p.IsInVehicle() && tracey != null && tracey.Exists() && tracey.IsInVehicle() && tracey.CurrentVehicle == p.CurrentVehicle)
            {
                Screen.ShowSubtitle(GetText("Sub_BringHospital"), 5000);
                
                if (jimmyBlip != null) jimmyBlip.Delete();
                jimmyBlip = World.CreateBlip(hospitalDrivePos);
                jimmyBlip.Color = BlipColor.Yellow;
                jimmyBlip.Name = "Hospital";
                jimmyBlip.ShowRoute = true;
                jimmyMissionState = 12;
            }
        }
        else if (jimmyMissionState == 12)
        {
            if (p.Position.DistanceTo(hospitalDrivePos) < 10f)
            {
                Screen.ShowSubtitle(GetText("Sub_ParkVehicle"), 5000);
                jimmyMissionState = 13;
            }
        }
        else if (jimmyMissionState == 13)
        {
            if (!p.IsInVehicle())
            {
                // The entrance blip is created on the first on-foot call. It is kept as long as
                // its position still equals hospitalWalkPos.
                if (jimmyBlip == null || jimmyBlip.Position != hospitalWalkPos)
                {
                    if (jimmyBlip != null) jimmyBlip.Delete();
                    jimmyBlip = World.CreateBlip(hospitalWalkPos);
                    jimmyBlip.Color = BlipColor.Yellow;
                    jimmyBlip.Name = "Entrance";
                    jimmyBlip.ShowRoute = true;
                }

                if (p.Position.DistanceTo(hospitalWalkPos) < 3f)
                {
                    // The fade hides the visit. During the one-second wait her walk style, blood
                    // and visible damage are reset.
                    Screen.FadeOut(500);
                    Script.Wait(1000);
                    
                    if (tracey != null && tracey.Exists())
                    {
                        Function.Call(Hash.RESET_PED_MOVEMENT_CLIPSET, tracey.Handle, 0f);
                        Function.Call(Hash.CLEAR_PED_BLOOD_DAMAGE, tracey.Handle);
                        Function.Call(Hash.RESET_PED_VISIBLE_DAMAGE, tracey.Handle); 
                    }

                    // Charges 100 but never goes below zero: a player with 60 ends with 0, not
                    // -40.
                    Game.Player.Money = Math.Max(0, Game.Player.Money - 100);
                    Notification.PostTicker(GetText("Msg_HospitalBill"), false, false);

                    Screen.FadeIn(500);
                    
                    Screen.ShowSubtitle(GetText("Sub_TakeTraceyHome"), 5000);
                    if (jimmyBlip != null) jimmyBlip.Delete();
                    jimmyBlip = World.CreateBlip(traceyHomeBlipPos);
                    jimmyBlip.Color = BlipColor.Yellow;
                    jimmyBlip.Name = "Tracey House";
                    jimmyBlip.ShowRoute = true;

                    jimmyMissionState = 14;
                }
            }
        }
        else if (jimmyMissionState == 14)
        {
            // Within 15 m, two lines play 2 s apart. The waits block this script for 4 s before
            // she is told to leave the vehicle.
            if (p.Position.DistanceTo(traceyHomeBlipPos) < 15f)
            {
                if (jimmyBlip != null) jimmyBlip.Delete();
                
                // Dialogue happens before she leaves the car
                Notification.PostTicker(GetText("Jimmy_Home_1"), false, false);
                Script.Wait(2000);
                Notification.PostTicker(GetText("Jimmy_Home_2"), false, false);
                Script.Wait(2000);

                if (tracey != null && tracey.Exists())
                {
                    tracey.Task.LeaveVehicle();
                    // One second is given for leaving the car. Her current tasks are then cleared
                    // so the go-to task replaces the follow behaviour.
                    Script.Wait(1000);
                    
                    Function.Call(Hash.CLEAR_PED_TASKS, tracey.Handle);

                    Function.Call(Hash.TASK_GO_TO_COORD_ANY_MEANS, tracey.Handle, traceyFinalWalkPos.X, traceyFinalWalkPos.Y, traceyFinalWalkPos.Z, 1.0f, -1, 0f, 0, 0f);
                    
                    jimmyMissionState = 15;
                }
            }
        }
        else if (jimmyMissionState == 15)
        {
            if (tracey != null && tracey.Exists())
            {
                // Arrival within 2.5 m deletes her, marks the mission complete, saves through
                // SaveINI and returns the state to 0.
                if (tracey.Position.DistanceTo(traceyFinalWalkPos) < 2.5f)
                {
                    tracey.Delete();
                    tracey = null;
                    jimmyMissionCompleted = true;
                    SaveINI();
                    jimmyMissionState = 0;
                    if (jimmyBlip != null) jimmyBlip.Delete();
                }
            }
        }
    }

    /// <summary>
    /// Creates one guard per entry in guardPositions, each with an assault rifle, in a JIMMY_GUARDS
    /// group set to relationship 5 with the player's group in both directions. The guards only hold
    /// their spot until MakeGuardsHostile gives them combat tasks. If the model does not load
    /// within 500 ms, no guard is added.
    /// </summary>
    private void SpawnJimmyGuards()
    {
        Model guardModel = new Model("s_m_m_bouncer_01");
        guardModel.Request(500);
        if (guardModel.IsLoaded)
        {
            RelationshipGroup relGroup = World.AddRelationshipGroup("JIMMY_GUARDS");
            Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 5, relGroup.Hash, Game.Player.Character.RelationshipGroup.Hash);
            Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 5, Game.Player.Character.RelationshipGroup.Hash, relGroup.Hash);

            foreach (Vector3 pos in guardPositions)
            {
                Ped guard = World.CreatePed(guardModel, pos, 0f);
                if (guard != null)
                {
                    guard.Weapons.Give(WeaponHash.AssaultRifle, 500, true, true);
                    guard.RelationshipGroup = relGroup;
                    guard.BlockPermanentEvents = true;
                    Function.Call(Hash.TASK_GUARD_CURRENT_POSITION, guard.Handle, 15f, 10f, 1); 
                    jimmyGuards.Add(guard);
                }
            }
        }
    }

    private void MakeGuardsHostile()
    {
        Ped p = Game.Player.Character;
        foreach (Ped g in jimmyGuards)
        {
            if (g != null && g.Exists() && !g.IsDead)
            {
                g.Task.Combat(p);
            }
        }
    }

    /// <summary>
    /// Replaces any existing ped in tracey with a new invincible one at traceyRescuePos. It carries
    /// damage and blood decals and is held in an indefinite ragdoll, which later states keep
    /// reapplying.
    /// </summary>
    private void SpawnTraceyRagdoll()
    {
        if (tracey != null && tracey.Exists()) tracey.Delete();
        Model traceyModel = new Model(traceyModelName);
        traceyModel.Request(500);
        if (traceyModel.IsLoaded)
        {
            tracey = World.CreatePed(traceyModel, traceyRescuePos, 0f);
            tracey.IsPersistent = true;
            tracey.BlockPermanentEvents = true;
            tracey.IsInvincible = true;
            
            Function.Call((Hash)0xC8A9481A01E63C28, tracey.Handle, 0);
            tracey.CanRagdoll = true;
            
            Function.Call(Hash.APPLY_PED_DAMAGE_PACK, tracey.Handle, "BigHitByVehicle", 0.0f, 1.0f);
            Function.Call(Hash.APPLY_PED_BLOOD, tracey.Handle, 3, 0.0f, 0.0f, 0.0f, "wound_sheet");
            tracey.Ragdoll(-1, RagdollType.ScriptControl);
        }
    }

    /// <summary>
    /// Spawns 4 to 7 guards, because the upper bound of Next is exclusive. Each is offset by up to
    /// 2 m in X and Y; for example, NextDouble 0.75 gives 0.75 × 4 - 2 = 1 m. They get pistols but
    /// no group or task until MakeWave2Hostile.
    /// </summary>
    private void SpawnWave2Guards()
    {
        Model guardModel = new Model("s_m_m_bouncer_01");
        guardModel.Request(500);
        if (guardModel.IsLoaded)
        {
            Random rng = new Random();
            int count = rng.Next(4, 8);
            for (int i = 0; i < count; i++)
            {
                Vector3 offset = new Vector3((float)(rng.NextDouble() * 4 - 2), (float)(rng.NextDouble() * 4 - 2), 0f);
                Ped guard = World.CreatePed(guardModel, traceyRescuePos + offset, 0f);
                if (guard != null)
                {
                    guard.Weapons.Give(WeaponHash.Pistol, 500, true, true);
                    guard.BlockPermanentEvents = true;
                    wave2Guards.Add(guard);
                }
            }
        }
    }

    /// <summary>
    /// Orders every existing second-wave guard to fight the player. State 7 then waits for all of
    /// them to die.
    /// </summary>
    private void MakeWave2Hostile()
    {
        Ped p = Game.Player.Character;
        foreach (Ped g in wave2Guards)
        {
            if (g != null && g.Exists())
            {
                g.Task.Combat(p);
            }
        }
    }

    /// <summary>
    /// Replaces any existing jimmy ped with a boss placed 3 m behind the player, at the position
    /// minus the forward vector times 3. The boss has 2000 health, no critical hits, a bat and its
    /// own group set to relationship 5 with the player's group, then is told to fight the player.
    /// </summary>
    private void SpawnBossJimmy()
    {
        if (jimmy != null && jimmy.Exists()) jimmy.Delete();
        Model jimmyModel = new Model("ig_jimmydisanto");
        jimmyModel.Request(500);
        if (jimmyModel.IsLoaded)
        {
            Vector3 pos = Game.Player.Character.Position - Game.Player.Character.ForwardVector * 3f;
            jimmy = World.CreatePed(jimmyModel, pos, 0f);
            jimmy.MaxHealth = 2000;
            jimmy.Health = 2000;
            jimmy.BlockPermanentEvents = true;
            Function.Call(Hash.SET_PED_SUFFERS_CRITICAL_HITS, jimmy.Handle, false); 
            jimmy.IsPersistent = true;
            
            jimmy.Weapons.Give(WeaponHash.Bat, 1, true, true);
            
            RelationshipGroup relGroup = World.AddRelationshipGroup("BOSS_JIMMY");
            jimmy.RelationshipGroup = relGroup;
            Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 5, relGroup.Hash, Game.Player.Character.RelationshipGroup.Hash);
            Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 5, Game.Player.Character.RelationshipGroup.Hash, relGroup.Hash);
            
            jimmy.Task.Combat(Game.Player.Character);
        }
    }

    /// <summary>
    /// Runs on every call in state 9 while the boss is alive. It mirrors the player's weapon: any
    /// non-melee weapon the player holds is given to the boss with 999 rounds. Comparing current
    /// hashes means this happens only when the player switches.
    /// </summary>
    private void ManageBossJimmyBehavior()
    {
        Ped p = Game.Player.Character;
        Weapon pWep = p.Weapons.Current;

        if (pWep.Hash != WeaponHash.Unarmed && pWep.Group != WeaponGroup.Melee)
        {
            if (jimmy.Weapons.Current.Hash != pWep.Hash)
            {
                jimmy.Weapons.Give(pWep.Hash, 999, true, true);
            }
        }
        else
        {
            if (jimmy.Weapons.Current.Group != WeaponGroup.Melee)
            {
                jimmy.Weapons.Give(WeaponHash.Bat, 1, true, true); 
            }

            // Each hit the boss lands on the player is counted once, because the player's
            // last-damage record is then cleared. Every second hit gives the boss a random one of
            // four melee weapons: the counter going from 1 to 2 triggers the swap and resets to 0.
            // Hits count only while the player is unarmed or holding a melee weapon.
            if (Function.Call<bool>(Hash.HAS_ENTITY_BEEN_DAMAGED_BY_ENTITY, p.Handle, jimmy.Handle, 1))
            {
                Function.Call(Hash.CLEAR_ENTITY_LAST_DAMAGE_ENTITY, p.Handle);
                jimmyHitCounter++;
                
                if (jimmyHitCounter >= 2)
                {
                    jimmyHitCounter = 0;
                    WeaponHash[] loot = new WeaponHash[] { WeaponHash.Bat, WeaponHash.Knife, WeaponHash.Crowbar, WeaponHash.GolfClub };
                    WeaponHash picked = loot[new Random().Next(loot.Length)];
                    jimmy.Weapons.Give(picked, 1, true, true);
                }
            }
        }
    }
}
