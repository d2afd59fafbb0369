/*
 * Runs Tracey's night-time sneak visit as a state machine keyed on sneakStage, alongside daytime
 * random activity invites and failure teardown. ProcessSneakMission takes one branch per call: a
 * text invite late at night, accept or decline, the drive to her house, a faded teleport indoors,
 * a crouched walk to her room, a blacked-out scene that moves the clock forward, a crouched walk
 * back out, and a stat reward at the starting point. Three noise warnings call
 * TriggerMichaelCaught, which switches the machine into the Caught and Escaping branches, ending
 * with a stat penalty. The fields activityBlip, tracey, michael, sneakTimer and noiseWarnings are
 * shared by these stages and released through CleanupSneakMission, which HandleMissionFailure also
 * calls. Both invite paths stay silent while a special mission is running or its stat threshold
 * has been reached.
 */
using System;
using GTA;
using GTA.Math;
using GTA.UI;
using GTA.Native;

public partial class FranklinTraceyStory : Script
{
    /// <summary>
    /// Each call enters at most one branch, so the visit advances at most one stage per call.
    /// Stages that wait for the player to reach a point do nothing until their distance check
    /// passes.
    /// </summary>
    private void ProcessSneakMission()
    {
        Ped player = Game.Player.Character;
        int currentDay = Function.Call<int>(Hash.GET_CLOCK_DAY_OF_MONTH);
        int currentHour = Function.Call<int>(Hash.GET_CLOCK_HOURS);
        // Integer average, truncated toward zero: stats of 40, 45 and 51 sum to 136, which gives
        // 45.
        int avgStat = (statTrust + statFun + statLove) / 3;

        // SUPPRESSION : Si une mission spéciale (Jimmy, Amanda, Michael) est en cours ou prête, on annule l'infiltration !
        if (jimmyMissionState != 0 || amandaMissionState != 0 || michaelMissionState != 0) return;
        // These gates hold back the sneak invite while a special mission is due. While Jimmy's
        // mission is unfinished, any average of 30 or more returns here, so the 40-point invite
        // below only appears after Jimmy's is done. With Jimmy done and Amanda not, the average
        // must be 40 to 59.
        if (!jimmyMissionCompleted && avgStat >= 30) return; // Réserve Jimmy
        if (!amandaMissionCompleted && avgStat >= 60) return; // Réserve Amanda
        if (!michaelMissionCompleted && avgStat >= 90) return; // Réserve Michael

        if (sneakStage == SneakStage.None && activityStage == ActivityStage.None && storyCompleted)
        {
            // Only the clock hours 22 and 23 pass, because the hour runs from 0 to 23 and times
            // after midnight fail this test.
            if (avgStat >= 40 && currentHour >= 22)
            {
                // A higher average shortens the wait between visits from two days to one.
                int cooldown = avgStat >= 50 ? 1 : 2;

                // The day of the month restarts in a new month, so a stored day later than today
                // counts as elapsed. Otherwise, with lastSneakDay 10 and a two-day cooldown, day
                // 11 is refused and day 12 passes.
                if (currentDay - lastSneakDay >= cooldown || lastSneakDay > currentDay)
                {
                    string msg = GetRandomText("Sneak_Invites");
                    Notification.PostTicker(GetText("Msg_MessageFromTracey") + msg, false, false);
                    Screen.ShowSubtitle(GetText("Msg_PressYorN"), 5000);
                    Audio.PlaySoundFrontendAndForget("SMS_RECEIVED_OS", "CELL_PHONE_OS_MC_MICHAEL_SOUNDSET", true);
                    sneakStage = SneakStage.WaitingForResponse;
                }
            }
        }
        else if (sneakStage == SneakStage.WaitingForResponse)
        {
            if (IsAcceptPressed())
            {
                Notification.PostTicker(GetText("Sneak_Accept"), false, false);
                // Any leftover blip is deleted before a new one is created, so only one
                // activityBlip is live at a time.
                if (activityBlip != null) activityBlip.Delete();
                activityBlip = World.CreateBlip(sneakStartCoord);
                activityBlip.Color = (BlipColor)66;
                activityBlip.Name = "Tracey's House";
                activityBlip.ShowRoute = true;
                // The day is stored on both accept and decline, so declining also starts the
                // cooldown.
                lastSneakDay = currentDay;
                SaveINI();
                sneakStage = SneakStage.GoingToHouse;
            }
            else if (IsRejectPressed())
            {
                Notification.PostTicker(GetText("Sneak_Reject"), false, false);
                statTrust -= 2;
                statFun -= 2;
                statLove -= 2;
                UpdateRelationshipLabels();
                SaveINI();
                lastSneakDay = currentDay;
                sneakStage = SneakStage.None;
            }
        }
        else if (sneakStage == SneakStage.GoingToHouse)
        {
            // The blip's own position acts as a sub-stage marker. While it sits on sneakStartCoord
            // the player is still approaching the house. Once it has been moved to
            // sneakOutsideDoor, this test fails and the door branch below takes over. A null blip
            // goes straight to the door check.
            if (activityBlip != null && activityBlip.Position.DistanceTo(sneakStartCoord) < 1.0f)
            {
                if (player.Position.DistanceTo(sneakStartCoord) < 20f)
                {
                    // The 100 ms subtitle is reissued on every call while the player is in a
                    // vehicle, so it stays up only as long as they remain seated.
                    if (player.IsInVehicle()) Screen.ShowSubtitle(GetText("Sub_LeaveCar"), 100);
                    else
                    {
                        Screen.ShowSubtitle(GetText("Sub_SneakHouse"), 5000);
                        activityBlip.Position = sneakOutsideDoor;
                        activityBlip.ShowRoute = false;
                    }
                }
            }
            else if (player.Position.DistanceTo(sneakOutsideDoor) < 1.5f)
            {
                if (player.IsInVehicle()) Screen.ShowSubtitle(GetText("Sub_LeaveCar"), 100);
                else
                {
                    if (activityBlip != null) activityBlip.Delete();
                    // The fade-out followed by a blocking one-second Wait hides the teleport; this
                    // script does nothing else during the wait.
                    Screen.FadeOut(500);
                    Script.Wait(1000);
                    player.Position = sneakInsideDoor;
                    player.Rotation = new Vector3(0f, 0f, -68.4369f);

                    if (!michaelMissionCompleted)
                    {
                        Function.Call((Hash)0x88CBB5CEB96B7BD2, player.Handle, true, 0);
                    }

                    Screen.ShowSubtitle(GetText("Sub_SneakRoom"), 5000);

                    // Tracey is spawned and then moved to the room spawn with her tasks cleared,
                    // so she stays put in the room.
                    SpawnTraceyForActivity();
                    tracey.Position = traceyRoomSpawn;
                    tracey.Task.ClearAll();
                    Function.Call(Hash.SET_PED_RANDOM_COMPONENT_VARIATION, tracey.Handle, 0);

                    // The warning count is reset only here, so noise on the way in and noise on
                    // the way out add up toward the same limit of three.
                    noiseWarnings = 0;
                    Screen.FadeIn(500);
                    sneakStage = SneakStage.SneakingIn;
                }
            }
        }
        else if (sneakStage == SneakStage.SneakingIn)
        {
            // The stealth-movement flag serves as the crouch test: walking upright or firing both
            // count as noise.
            bool isCrouched = Function.Call<bool>(Hash.GET_PED_STEALTH_MOVEMENT, player.Handle);

            // Détecter le bruit (seulement si la mission de Michael n'est pas terminée)
            if (!michaelMissionCompleted && (!isCrouched || player.IsShooting))
            {
                // sneakTimer is the warning cooldown here and the scene timer in the next stage.
                // Continuous noise produces at most one warning every two seconds, so three
                // warnings take at least four seconds.
                if (sneakTimer < Game.GameTime)
                {
                    noiseWarnings++;
                    Notification.PostTicker(GetText("Msg_StayStealth"), false, false);
                    sneakTimer = Game.GameTime + 2000; // Cooldown anti-spam
                    if (noiseWarnings >= 3)
                    {
                        TriggerMichaelCaught();
                        return; // arrêter le traitement du tick ici
                    }
                }
            }

            if (player.Position.DistanceTo(sneakTargetCoord) < 1.5f)
            {
                sneakStage = SneakStage.Cutscene;
                // The timings must stay in order: the fade-out lasts 1000 ms, the swap happens
                // after 1500 ms, and the fade-in starts after 4000 ms. This keeps the swap and
                // teleport inside the black screen.
                sneakTimer = Game.GameTime + 4000; // 4 secondes
                cutsceneStartTime = Game.GameTime;
                cutsceneSwapDone = false;
                Screen.FadeOut(1000);
            }
        }
        else if (sneakStage == SneakStage.Cutscene)
        {
            int elapsed = Game.GameTime - cutsceneStartTime;

            // Forcer le Ragdoll en boucle pour empêcher Tracey de se lever
            if (cutsceneSwapDone && tracey != null && tracey.Exists())
            {
                tracey.Ragdoll(1000, RagdollType.NarrowLegs);
            }

            // Au milieu de l'écran noir (1500ms écoulés), remplacer Tracey par une Tracey allongée
            if (!cutsceneSwapDone && elapsed > 1500)
            {
                cutsceneSwapDone = true;

                // Supprimer Tracey quoi qu'il arrive
                if (tracey != null && tracey.Exists()) tracey.Delete();

                // Request waits up to 500 ms. If the model is not loaded by then, Tracey stays
                // deleted but the clock change and the teleport still run.
                Model dummyModel = new Model(traceyModelName);
                dummyModel.Request(500);
                if (dummyModel.IsLoaded)
                {
                    tracey = World.CreatePed(dummyModel, traceyBedCoord, 0f);
                    tracey.Rotation = new Vector3(-0.0007f, -0.0006f, -64.6745f);

                    // Imposer une tenue basique
                    Function.Call(Hash.SET_PED_COMPONENT_VARIATION, tracey.Handle, 11, 0, 0, 0); // TORSO
                    Function.Call(Hash.SET_PED_COMPONENT_VARIATION, tracey.Handle, 4, 0, 0, 0);  // LEGS

                    tracey.CanRagdoll = true;
                    tracey.Ragdoll(-1, RagdollType.NarrowLegs); // Indéfiniment allongée jusqu'à la fin de la cutscene
                }

                // Avancer l'horloge de 2 heures
                Function.Call(Hash.ADD_TO_CLOCK_TIME, 2, 0, 0);

                // Franklin is placed at his post position while the screen is still dark.
                player.Position = franklinPostCoord;
                player.Rotation = new Vector3(-0.0007f, 0f, 13.5742f);
                Notification.PostTicker(GetRandomText("Sneak_Dialogues"), false, false);
            }

            // When this fires, sneakTimer is already in the past, so the first noise during
            // SneakingOut warns immediately.
            if (Game.GameTime > sneakTimer)
            {
                Screen.FadeIn(1000);
                Screen.ShowSubtitle(GetText("Sub_SneakOut"), 5000);
                // The exit blip sits on sneakInsideDoor, which is the point the next stage tests
                // for.
                activityBlip = World.CreateBlip(sneakInsideDoor);
                activityBlip.Color = (BlipColor)66;
                activityBlip.Name = "Exit";
                sneakStage = SneakStage.SneakingOut;
            }
        }
        else if (sneakStage == SneakStage.SneakingOut)
        {
            if (tracey != null && tracey.Exists())
            {
                // Refreshing a one-second ragdoll on every call keeps Tracey lying down while the
                // player leaves.
                tracey.Ragdoll(1000, RagdollType.NarrowLegs);
            }

            bool isCrouched = Function.Call<bool>(Hash.GET_PED_STEALTH_MOVEMENT, player.Handle);

            // Détection bruit (seulement si la mission de Michael n'est pas terminée)
            if (!michaelMissionCompleted && (!isCrouched || player.IsShooting))
            {
                if (sneakTimer < Game.GameTime)
                {
                    noiseWarnings++;
                    Notification.PostTicker(GetText("Msg_StayStealth"), false, false);
                    sneakTimer = Game.GameTime + 2000;
                    if (noiseWarnings >= 3)
                    {
                        TriggerMichaelCaught();
                        return;
                    }
                }
            }

            // This uses the same door as the way in, but in reverse: the player is moved outside
            // and a blip is pointed back at the start for the final leg.
            if (player.Position.DistanceTo(sneakInsideDoor) < 1.5f)
            {
                // Success outside by foot!
                Screen.FadeOut(500);
                Script.Wait(1000);
                player.Position = sneakOutsideDoor;
                if (activityBlip != null) activityBlip.Delete();
                activityBlip = World.CreateBlip(sneakStartCoord);
                activityBlip.Color = (BlipColor)66;
                activityBlip.Name = "Escape";
                Screen.FadeIn(500);
                sneakStage = SneakStage.LeavingProperty;
            }
        }
        else if (sneakStage == SneakStage.LeavingProperty)
        {
            if (player.Position.DistanceTo(sneakStartCoord) < 3.0f)
            {
                // A "Room Hangout" activity draws 2 to 4, because the upper bound of Next is
                // excluded, and has a 20% chance of being replaced by 5. Any other value draws 3
                // to 5. Each stat is capped at 100, so 98 plus 4 gives 100.
                int statGain = 0;
                Random rnd = new Random();
                if (currentActivity == "Room Hangout")
                {
                    statGain = rnd.Next(2, 5);
                    if (rnd.Next(0, 100) < 20) statGain = 5;
                }
                else
                {
                    statGain = rnd.Next(3, 6);
                }

                statTrust = Math.Min(100, statTrust + statGain);
                statFun = Math.Min(100, statFun + statGain);
                statLove = Math.Min(100, statLove + statGain);

                UpdateRelationshipLabels();
                SaveINI();
                Notification.PostTicker(string.Format(GetText("Msg_SneakSuccess"), statGain), false, false);
                // Cleanup deletes the blip and Tracey and clears currentActivity, which ends the
                // visit.
                CleanupSneakMission();
            }
        }
        else if (sneakStage == SneakStage.Caught)
        {
            Screen.ShowSubtitle(GetText("Sub_EscapeHouse"), 100);

            // The caught escape leaves through the same door as a normal exit, but the outside
            // blip is red and the next stage is Escaping.
            if (player.Position.DistanceTo(sneakInsideDoor) < 1.5f)
            {
                Screen.FadeOut(500);
                Script.Wait(1000);
                player.Position = sneakOutsideDoor;
                if (activityBlip != null) activityBlip.Delete();
                activityBlip = World.CreateBlip(sneakStartCoord);
                activityBlip.Color = BlipColor.Red;
                activityBlip.Name = "Escape";
                Screen.FadeIn(500);
                sneakStage = SneakStage.Escaping;
            }
        }
        else if (sneakStage == SneakStage.Escaping)
        {
            Screen.ShowSubtitle(GetText("Sub_LeaveHouse"), 100);
            // Reaching the start point ends the escape with a two-point loss on each stat.
            if (player.Position.DistanceTo(sneakStartCoord) < 3.0f)
            {
                Notification.PostTicker(GetText("Msg_Escaped"), false, false);
                statTrust -= 2;
                statFun -= 2;
                statLove -= 2;
                UpdateRelationshipLabels();
                SaveINI();

                if (michael != null && michael.Exists())
                {
                    michael.Task.ClearAll();
                    michael.Task.FollowNavMeshTo(michaelDisappearCoord);
                    michael.MarkAsNoLongerNeeded();
                    // Dropped here so the cleanup below does not delete him mid-walk.
                    michael = null;
                }
                CleanupSneakMission();
            }
        }
    }

    /// <summary>
    /// Spawns Michael with a bat, puts him in his own relationship group set against the player's
    /// group, and orders him to attack. If his model does not load within 500 ms, no Michael
    /// appears, but the exit blip and the Caught stage are still set so the player can leave. The
    /// red blip on sneakInsideDoor marks the exit that the Caught branch checks for.
    /// </summary>
    private void TriggerMichaelCaught()
    {
        Ped player = Game.Player.Character;
        Notification.PostTicker(GetText("Sneak_Caught"), false, false);

        Model mModel = new Model(PedHash.Michael);
        mModel.Request(500);
        if (mModel.IsLoaded)
        {
            // ForwardVector points where the player faces, so subtracting twice its length places
            // Michael two units behind the player.
            Vector3 behindPlayer = player.Position - (player.ForwardVector * 2f);
            michael = World.CreatePed(mModel, behindPlayer, 0f);
            michael.BlockPermanentEvents = true;
            // Keeping his task after release lets Michael go on walking to michaelDisappearCoord
            // once the Escaping branch hands him off.
            michael.KeepTaskWhenMarkedAsNoLongerNeeded = true;
            michael.Weapons.Give(WeaponHash.Bat, 1, true, true);

            // Hostilité garantie contre le joueur
            RelationshipGroup michaelGroup = World.AddRelationshipGroup("MICHAEL_ANGRY");
            michael.RelationshipGroup = michaelGroup;
            Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 5, michaelGroup, Game.Player.Character.RelationshipGroup);
            Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 5, Game.Player.Character.RelationshipGroup, michaelGroup);

            michael.Task.Combat(player);
        }

        if (activityBlip != null) activityBlip.Delete();
        activityBlip = World.CreateBlip(sneakInsideDoor);
        activityBlip.Color = BlipColor.Red;
        activityBlip.Name = "Escape";
        sneakStage = SneakStage.Caught;
    }

    /// <summary>
    /// Tears down every flow that is in progress. The blocks are independent, so one call can clean
    /// up several flows, and each posts its own notification. Any block that owns Tracey deletes
    /// her.
    /// </summary>
    private void HandleMissionFailure()
    {
        // Story Mission failure
        if (!storyCompleted && missionStarted)
        {
            if (tracey != null && tracey.Exists()) tracey.Delete();
            if (spawnedCar != null && spawnedCar.Exists()) spawnedCar.Delete();
            tracey = null;
            spawnedCar = null;
            // The story mission goes back to not started and its blip is recreated, so the player
            // can start it again.
            missionStarted = false;
            traceyFollowing = false;
            inCarWithTracey = false;
            spawnedOnLoad = false;
            CreateMissionBlip();
            Notification.PostTicker(GetText("Msg_MissionFailedDied"), false, false);
        }

        // Sneak failure
        if (sneakStage != SneakStage.None)
        {
            // The sneak cleanup also deletes Michael if he was spawned.
            CleanupSneakMission();
            Notification.PostTicker(GetText("Msg_MissionFailedBusted"), false, false);
        }

        // Activity failure
        if (activityStage != ActivityStage.None)
        {
            if (activityBlip != null) activityBlip.Delete();
            if (traceyMarkerBlip != null) traceyMarkerBlip.Delete();
            if (tracey != null && tracey.Exists()) tracey.Delete();
            activityStage = ActivityStage.None;
            Notification.PostTicker(GetText("Msg_MissionFailedBusted"), false, false);
        }

        // Jimmy Mission Failure
        if (jimmyMissionState > 0 && !jimmyMissionCompleted)
        {
            if (jimmy != null && jimmy.Exists()) jimmy.Delete();
            if (jimmyCar != null && jimmyCar.Exists()) jimmyCar.Delete();
            if (jimmyBlip != null) jimmyBlip.Delete();
            foreach (var g in jimmyGuards) if (g != null && g.Exists()) g.Delete();
            jimmyGuards.Clear();
            foreach (var g in wave2Guards) if (g != null && g.Exists()) g.Delete();
            wave2Guards.Clear();
            if (tracey != null && tracey.Exists()) tracey.Delete();
            jimmyMissionState = 0;
            Notification.PostTicker(GetText("Msg_MissionFailedDied"), false, false);
        }

        // Amanda Mission Failure
        if (amandaMissionState > 0 && !amandaMissionCompleted)
        {
            if (amanda != null && amanda.Exists()) amanda.Delete();
            if (amandaCar != null && amandaCar.Exists()) amandaCar.Delete();
            if (activityBlip != null) activityBlip.Delete();
            foreach (var g in amandaGuards) if (g != null && g.Exists()) g.Delete();
            amandaGuards.Clear();
            if (tracey != null && tracey.Exists()) tracey.Delete();
            amandaMissionState = 0;
            Notification.PostTicker(GetText("Msg_MissionFailedDied"), false, false);
        }

        // Michael Mission Failure
        if (michaelMissionState > 0 && !michaelMissionCompleted)
        {
            if (bossMichael != null && bossMichael.Exists()) bossMichael.Delete();
            if (michaelCar != null && michaelCar.Exists()) michaelCar.Delete();
            if (activityBlip != null) activityBlip.Delete();
            foreach (var g in michaelGuards) if (g != null && g.Exists()) g.Delete();
            michaelGuards.Clear();
            if (tracey != null && tracey.Exists()) tracey.Delete();
            michaelMissionState = 0;
            Notification.PostTicker(GetText("Msg_MissionFailedDied"), false, false);
        }
    }

    /// <summary>
    /// Shared teardown for success, escape and failure. Setting the stage back to None reopens the
    /// gates in both invite methods.
    /// </summary>
    private void CleanupSneakMission()
    {
        if (activityBlip != null) activityBlip.Delete();
        if (tracey != null && tracey.Exists()) tracey.Delete();
        if (michael != null && michael.Exists()) michael.Delete();
        sneakStage = SneakStage.None;
        currentActivity = "";
    }

    /// <summary>
    /// Daytime counterpart of the sneak invite. It posts an activity invite and sets activityStage,
    /// which hands control to whatever code handles that stage.
    /// </summary>
    private void ProcessRandomInvites()
    {
        // Seulement si aucune activité ni infiltration en cours, et Story achevé
        if (activityStage != ActivityStage.None || sneakStage != SneakStage.None) return;
        if (!storyCompleted) return;

        int currentDay = Function.Call<int>(Hash.GET_CLOCK_DAY_OF_MONTH);
        int currentHour = Function.Call<int>(Hash.GET_CLOCK_HOURS);
        int avgStat = (statTrust + statFun + statLove) / 3;

        // SUPPRESSION : Si une mission spéciale (Jimmy, Amanda, Michael) est en cours ou prête, on mute complètement les invitations aléatoires
        if (jimmyMissionState != 0 || amandaMissionState != 0 || michaelMissionState != 0) return;
        if (!jimmyMissionCompleted && avgStat >= 30) return;
        if (!amandaMissionCompleted && avgStat >= 60) return;
        if (!michaelMissionCompleted && avgStat >= 90) return;

        // Plage horaire de 08:00 à 20:00 (08h - 20h non-stop)
        if (currentHour < 8 || currentHour > 20) return;

        // Cooldown journalier
        int cooldown = avgStat >= 50 ? 1 : 2;
        bool canInvite = false;
        // Same month-rollover rule as the sneak cooldown: a stored day later than today counts as
        // elapsed.
        if (lastActivityInviteDay > currentDay) canInvite = true;
        else if ((currentDay - lastActivityInviteDay) >= cooldown) canInvite = true;
        if (!canInvite) return;

        // Vérification chrono (10 secondes)
        if (Game.GameTime < nextInviteCheck) return;
        // The ten-second throttle is reached only after every other gate passes, so its next check
        // time advances only during eligible periods.
        nextInviteCheck = Game.GameTime + 10000;

        // Taux d'occurrence de 5%
        // One generator serves both draws: two made in the same millisecond share a seed.
        Random rnd = new Random();
        // A 5% chance per check, with checks every ten seconds, averages twenty checks, or about
        // 200 seconds of eligible time, per invite.
        if (rnd.Next(0, 100) < 5)
        {
            string[] acts = { "Beach", "Long Drive", "Cinema" };
            // Next with the array length as its bound picks an index from 0 to 2.
            pendingInviteActivity = acts[rnd.Next(acts.Length)];
            // The {ACT} placeholder in the chosen text is replaced with the picked activity name.
            string msg = GetRandomText("Random_Invites").Replace("{ACT}", pendingInviteActivity);

            Notification.PostTicker(GetText("Msg_MessageFromTracey") + msg, false, false);
            Screen.ShowSubtitle(GetText("Msg_PressYorN"), 5000);
            Audio.PlaySoundFrontendAndForget("SMS_RECEIVED_OS", "CELL_PHONE_OS_MC_MICHAEL_SOUNDSET", true);
            // Once activityStage is no longer None, this method and the sneak invite both stand
            // down until the invite is resolved.
            activityStage = ActivityStage.InviteReceived;
        }
    }
}
