/*
 * Runs Franklin's date activities with Tracey as a stage machine, and also holds the keyboard
 * hotkey handler and the interior loader. ProcessActivity is called repeatedly and branches on
 * activityStage: an invite or phone reply, the drive to her house, the pickup, the drive to the
 * venue, on-site demands, and the return home. SetupDemand, ProcessCurrentDemand, FinishDemand and
 * StartReturnHome move the stage forward. Between calls they share state through activityBlip,
 * currentDemand, demandEndTime, demandSetupDone, availableDemands and demandsCompletedCount.
 * Relationship stats and day stamps are written out through SaveINI each time they change.
 */
using System;
using System.Collections.Generic;
using GTA;
using GTA.Math;
using GTA.Native;
using System.Windows.Forms;

public partial class FranklinTraceyStory : Script
    {
        // Core processing engine for dates and activities
        private void ProcessActivity()
        {
            // With no activity running, nothing in the rest of this method runs, including the
            // death check below.
            if (activityStage == ActivityStage.None) return;
            // Read once per call; every distance check in the stages below measures from this ped.
            Ped player = Game.Player.Character;

            // Check if Tracey is injured or killed
            if (tracey != null && tracey.Exists() && tracey.IsDead)
            {
                // A dead Tracey ends any stage at once: both blips are removed, the reference is
                // dropped and the stage goes back to None. Stats and sneakStage are left as they
                // are.
                GTA.UI.Notification.PostTicker(GetText("Msg_TraceyInjured"), false, false);
                if (activityBlip != null) activityBlip.Delete();
                if (traceyMarkerBlip != null) traceyMarkerBlip.Delete();
                tracey = null;
                activityStage = ActivityStage.None;
                return;
            }

            // Each call runs only the branch for the current stage, so a stage change made here
            // takes effect on the next call.
            switch (activityStage)
            {
                case ActivityStage.InviteReceived:
                    // This branch waits one call after another until one of the two answers is
                    // pressed; until then the invite stays open.
                    if (IsAcceptPressed())
                    {
                        GTA.UI.Notification.PostTicker(GetText("Activity_Accept"), false, false);
                        // The activity Tracey proposed becomes the current one, and the later
                        // stages branch on it by its exact string.
                        currentActivity = pendingInviteActivity;
                        
                        if (activityBlip != null) activityBlip.Delete();
                        // Any old blip is replaced with one that routes to her house, so only one
                        // activity blip is on the map at a time.
                        activityBlip = World.CreateBlip(traceyHomeBlipPos);
                        activityBlip.Color = BlipColor.Yellow;
                        activityBlip.Name = "Tracey House";
                        activityBlip.ShowRoute = true;

                        // Accepting and rejecting both stamp the in-game day of the month and save
                        // it, so the stamp persists across sessions.
                        lastActivityInviteDay = Function.Call<int>(Hash.GET_CLOCK_DAY_OF_MONTH);
                        SaveINI();
                        activityStage = ActivityStage.GoingToHouse;
                    }
                    else if (IsRejectPressed())
                    {
                        GTA.UI.Notification.PostTicker(GetText("Activity_Reject"), false, false);
                        lastActivityInviteDay = Function.Call<int>(Hash.GET_CLOCK_DAY_OF_MONTH);
                        SaveINI();
                        activityStage = ActivityStage.None;
                    }
                    break;

                // Nothing happens until Game.GameTime passes activityTimer, which gives the reply
                // a delay. After that the reply is decided once and the stage always leaves
                // WaitingForReply.
                case ActivityStage.WaitingForReply:
                    if (Game.GameTime > activityTimer)
                    {
                        // Handling reply of Tracey on phone
                        if (currentActivity == "Room Hangout")
                        {
                            // Integer average of the three stats. For example, trust 50, fun 40
                            // and love 36 give 126 / 3 = 42.
                            int avgRel = (statTrust + statFun + statLove) / 3;
                            // Below 40 the request is refused and each stat drops by 5. Nothing
                            // here clamps the stats, so they can go below zero.
                            if (avgRel < 40)
                            {
                                string txt = GetRandomText("Room_Scold_LowRel");
                                GTA.UI.Notification.PostTicker("Tracey: " + txt, false, false);
                                GTA.Audio.PlaySoundFrontendAndForget("SMS_RECEIVED_OS", "CELL_PHONE_OS_MC_MICHAEL_SOUNDSET");
                                
                                statTrust -= 5;
                                statFun -= 5;
                                statLove -= 5;
                                UpdateRelationshipLabels();
                                SaveINI();
                                GTA.UI.Notification.PostTicker("Relationship Decreased: Trust -5, Fun -5, Love -5", false, false);
                                GTA.UI.Screen.ShowSubtitle("~r~Your Relationship must be more than 40% for this activity", 5000);
                                activityStage = ActivityStage.None;
                            }
                            else
                            {
                                int today = Function.Call<int>(Hash.GET_CLOCK_DAY_OF_MONTH);
                                // The daily counter resets whenever the day of the month differs
                                // from the stored one, so the first request on a new day starts
                                // from zero.
                                if (today != lastRoomHangoutDay)
                                {
                                    dailyRoomHangoutCount = 0;
                                    lastRoomHangoutDay = today;
                                }

                                bool refuseSpam = false;
                                // The daily cap rises with the average: from 40 to 49 a request
                                // fails once 2 were already counted, from 50 to 59 once 4 were,
                                // and from 60 to 79 once 5 were. At 80 or more there is no cap.
                                // For example, an average of 45 with a count of 2 is refused.
                                if (avgRel >= 40 && avgRel < 50 && dailyRoomHangoutCount >= 2) refuseSpam = true;
                                else if (avgRel >= 50 && avgRel < 60 && dailyRoomHangoutCount >= 4) refuseSpam = true;
                                else if (avgRel >= 60 && avgRel < 80 && dailyRoomHangoutCount >= 5) refuseSpam = true;

                                // A spam refusal costs 2 from each stat and ends the activity
                                // without adding to the daily count.
                                if (refuseSpam)
                                {
                                    string txt = GetRandomText("Room_Scold_Spam");
                                    GTA.UI.Notification.PostTicker("Tracey: " + txt, false, false);
                                    GTA.Audio.PlaySoundFrontendAndForget("SMS_RECEIVED_OS", "CELL_PHONE_OS_MC_MICHAEL_SOUNDSET");
                                    statTrust -= 2;
                                    statFun -= 2;
                                    statLove -= 2;
                                    UpdateRelationshipLabels();
                                    SaveINI();
                                    GTA.UI.Notification.PostTicker("Relationship Decreased: Trust -2, Fun -2, Love -2", false, false);
                                    GTA.UI.Screen.ShowSubtitle("~r~She is angry due to many Invites", 5000);
                                    activityStage = ActivityStage.None;
                                }
                                else
                                {
                                    // The count goes up before the acceptance roll, so a request
                                    // refused by chance still counts toward the daily cap.
                                    dailyRoomHangoutCount++;
                                    // The acceptance chance is 40 plus a tenth of the stat sum, in
                                    // percent. Stats of 50, 50 and 50 give 40 + 15 = 55, and all
                                    // three at 100 give 70.
                                    int chance = 40 + ((statTrust + statFun + statLove) / 10);
                                    // Next(0, 100) returns 0 to 99, so a value below chance
                                    // succeeds chance times out of 100.
                                    if (new Random().Next(0, 100) < chance)
                                    {
                                        string txt = GetRandomText("Room_Accept");
                                        GTA.UI.Notification.PostTicker("Tracey: " + txt, false, false);
                                        GTA.Audio.PlaySoundFrontendAndForget("SMS_RECEIVED_OS", "CELL_PHONE_OS_MC_MICHAEL_SOUNDSET");
                                        // Acceptance hands over to the separate sneak flow: the
                                        // activity stage ends and sneakStage takes over, routed to
                                        // sneakStartCoord.
                                        activityStage = ActivityStage.None;
                                        
                                        // Initiate sneak infiltration
                                        sneakStage = SneakStage.GoingToHouse;
                                        if (activityBlip != null) activityBlip.Delete();
                                        activityBlip = World.CreateBlip(sneakStartCoord);
                                        activityBlip.Color = BlipColor.Yellow;
                                        activityBlip.Name = "Tracey's House";
                                        activityBlip.ShowRoute = true;

                                        lastSneakDay = Function.Call<int>(Hash.GET_CLOCK_DAY_OF_MONTH);
                                        SaveINI();
                                    }
                                    else
                                    {
                                        // The refusal pool always holds the general lines and
                                        // grows by one list for each of the Jimmy, Amanda and
                                        // Michael flags that is still false. One line is then
                                        // picked at random from the pool.
                                        List<string> rejs = new List<string>();
                                        rejs.AddRange(GetTextList("Room_Reject_Gen"));
                                        if (!jimmyMissionCompleted) rejs.AddRange(GetTextList("Room_Reject_Jimmy"));
                                        if (!amandaMissionCompleted) rejs.AddRange(GetTextList("Room_Reject_Amanda"));
                                        if (!michaelMissionCompleted) rejs.AddRange(GetTextList("Room_Reject_Michael"));
                                        // "Busy." is used only if every list added above came back
                                        // empty.
                                        string sel = "Busy.";
                                        if (rejs.Count > 0) sel = rejs[new Random().Next(rejs.Count)];
                                        GTA.UI.Notification.PostTicker("Tracey: " + sel, false, false);
                                        GTA.Audio.PlaySoundFrontendAndForget("SMS_RECEIVED_OS", "CELL_PHONE_OS_MC_MICHAEL_SOUNDSET");
                                        activityStage = ActivityStage.None;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Any other activity is refused at night. The in-game hour counts as
                            // night from 22:00 through 05:59.
                            int hour = Function.Call<int>(Hash.GET_CLOCK_HOURS);
                            if (hour >= 22 || hour < 6)
                            {
                                string excuse = GetRandomText("Night_Excuses");
                                GTA.UI.Notification.PostTicker("Tracey: " + excuse, false, false);
                                GTA.Audio.PlaySoundFrontendAndForget("SMS_RECEIVED_OS", "CELL_PHONE_OS_MC_MICHAEL_SOUNDSET");
                                activityStage = ActivityStage.None;
                            }
                            else
                            {
                                // During the day the values 0 to 29 of 0 to 99 mean a 30 percent
                                // chance of an excuse.
                                int denyProb = new Random().Next(0, 100);
                                if (denyProb < 30)
                                {
                                    string excuse = GetRandomText("General_Excuses");
                                    GTA.UI.Notification.PostTicker("Tracey: " + excuse, false, false);
                                    GTA.Audio.PlaySoundFrontendAndForget("SMS_RECEIVED_OS", "CELL_PHONE_OS_MC_MICHAEL_SOUNDSET");
                                    activityStage = ActivityStage.None;
                                }
                                else
                                {
                                    string sel = GetRandomText("Activity_Accepts");
                                    GTA.UI.Notification.PostTicker("Tracey: " + sel, false, false);
                                    GTA.Audio.PlaySoundFrontendAndForget("SMS_RECEIVED_OS", "CELL_PHONE_OS_MC_MICHAEL_SOUNDSET");
                                    // An accepted reply routes the player to her house like an
                                    // accepted invite does, but without stamping or saving the
                                    // day.
                                    if (activityBlip != null) activityBlip.Delete();
                                    activityBlip = World.CreateBlip(traceyHomeBlipPos);
                                    activityBlip.Color = BlipColor.Yellow;
                                    activityBlip.Name = "Tracey House";
                                    activityBlip.ShowRoute = true;
                                    activityStage = ActivityStage.GoingToHouse;
                                }
                            }
                        }
                    }
                    break;

                // Arriving within 20 units of the house triggers the spawn. The route blip is
                // deleted and nulled first so that later stages can create their own.
                case ActivityStage.GoingToHouse:
                    // Check if we reached the target house
                    if (player.Position.DistanceTo(traceyHomeBlipPos) < 20.0f)
                    {
                        if (activityBlip != null)
                        {
                            activityBlip.Delete();
                            activityBlip = null;
                        }
                        // The fade hides the ped spawning. Script.Wait pauses this script for a
                        // second while the screen is dark.
                        GTA.UI.Screen.FadeOut(500);
                        Script.Wait(1000);
                        SpawnTraceyForActivity();
                        GTA.UI.Screen.FadeIn(500);
                        activityStage = ActivityStage.Pickup;
                    }
                    break;

                // Everything in this stage depends on Tracey existing. If SpawnTraceyForActivity
                // created no ped, the stage stays at Pickup.
                case ActivityStage.Pickup:
                    if (tracey != null && tracey.Exists())
                    {
                        // Group membership is checked again on every call. If she is not in a
                        // group, her tasks are cleared, she is told to follow one unit behind the
                        // player, and she is added to the player's group again.
                        if (!tracey.IsInGroup)
                        {
                            tracey.Task.ClearAll();
                            Function.Call(Hash.TASK_FOLLOW_TO_OFFSET_OF_ENTITY, tracey.Handle, player.Handle, 0.0f, -1.0f, 0.0f, 1.0f, -1, 1.0f, true);
                            Function.Call(Hash.SET_PED_AS_GROUP_MEMBER, tracey.Handle, Function.Call<int>(Hash.GET_PLAYER_GROUP, Game.Player));
                        }

                        // Each call she is sent to the passenger seat while the player is in a
                        // vehicle, she is not, that seat is free and she is not already entering.
                        // The last check keeps the task from being restarted every call.
                        if (player.IsInVehicle() && !tracey.IsInVehicle())
                        {
                            if (player.CurrentVehicle.IsSeatFree(VehicleSeat.Passenger))
                            {
                                if (!tracey.IsEnteringVehicle)
                                {
                                    tracey.Task.EnterVehicle(player.CurrentVehicle, VehicleSeat.Passenger);
                                }
                            }
                        }

                        // Pickup is complete only when she sits in the same vehicle as the player.
                        if (tracey.IsInVehicle() && tracey.CurrentVehicle == player.CurrentVehicle)
                        {
                            // Pickup complete
                            if (currentActivity == "Beach")
                            {
                                activityBlip = World.CreateBlip(beachCoord);
                                activityBlip.Name = "Beach";
                                activityBlip.Color = BlipColor.Yellow;
                                activityBlip.ShowRoute = true;
                                availableDemands.Clear();
                                availableDemands.Add("FerrisWheel");
                                availableDemands.Add("RollerCoaster");
                                availableDemands.Add("JetSki");
                                availableDemands.Add("Walk");
                            }
                            // This stage is set for every activity. The Long Drive branch below
                            // overwrites it, and any activity other than Beach or Cinema falls
                            // back to traceyHomeBlipPos as its target.
                            activityStage = ActivityStage.GoingToLocation;
                            if (currentActivity == "Cinema")
                            {
                                activityBlip = World.CreateBlip(cinemaDriveCoord);
                                activityBlip.Name = "Cinema";
                                activityBlip.Color = BlipColor.Yellow;
                                activityBlip.ShowRoute = true;
                            }
                            else if (currentActivity == "Long Drive")
                            {
                                // Long Drive skips the venue stages and goes straight to the
                                // demand stage. demandEndTime 0 means its timer has not started,
                                // and demandSetupDone is set because there is no on-site arrival
                                // step.
                                availableDemands.Clear();
                                currentDemand = "LongDrive";
                                demandEndTime = 0;
                                demandSetupDone = true;
                                activityStage = ActivityStage.DoingDemand;
                            }
                        }
                    }
                    break;

                case ActivityStage.GoingToLocation:
                    // The target here must match the blip chosen in Pickup, and any other activity
                    // defaults to her house.
                    Vector3 targetCoord = traceyHomeBlipPos;
                    if (currentActivity == "Beach") targetCoord = beachCoord;
                    else if (currentActivity == "Cinema") targetCoord = cinemaDriveCoord;

                    // Deleting and nulling the blip on arrival matters: the Cinema branch of
                    // OnSite makes its entrance blip only when activityBlip is null.
                    if (player.Position.DistanceTo(targetCoord) < 20.0f)
                    {
                        if (activityBlip != null)
                        {
                            activityBlip.Delete();
                            activityBlip = null;
                        }
                        activityStage = ActivityStage.OnSite;
                    }
                    break;

                case ActivityStage.OnSite:
                    // Cinema needs the player on foot within 2 units of the entrance. The subtitle
                    // shown in the vehicle lasts 100 ms and is shown again each call, so it stays
                    // up only while the player remains in the car.
                    if (currentActivity == "Cinema")
                    {
                        if (activityBlip == null)
                        {
                            activityBlip = World.CreateBlip(cinemaEnterCoord);
                            activityBlip.Name = "Cinema Entrance";
                            activityBlip.Color = BlipColor.Yellow;
                            activityBlip.ShowRoute = true;
                        }

                        if (player.IsInVehicle())
                        {
                            GTA.UI.Screen.ShowSubtitle(GetText("Sub_LeaveVehicle"), 100);
                        }
                        else
                        {
                            // Walk to entrance
                            if (player.Position.DistanceTo(cinemaEnterCoord) < 2.0f)
                            {
                                // Together the two waits hold the screen dark for about three
                                // seconds of script time to stand in for the film, after which
                                // Tracey posts a review. No demand is counted, so the end-of-date
                                // gain stays at its base value of 2.
                                GTA.UI.Screen.FadeOut(500);
                                Script.Wait(1000);
                                Script.Wait(2000);
                                GTA.UI.Screen.FadeIn(500);
                                GTA.UI.Notification.PostTicker("Tracey: " + GetRandomText("Movie_Reviews"), false, false);
                                
                                StartReturnHome();
                            }
                        }
                    }
                    else
                    {
                        // Demands begin only on foot. Each call while the player is still in a
                        // vehicle just shows the park prompt again.
                        if (player.IsInVehicle())
                        {
                            GTA.UI.Screen.ShowSubtitle(GetText("Sub_ParkVehicle"), 100);
                        }
                        else
                        {
                            // Pick the next demand or head home
                            if (availableDemands.Count > 0)
                            {
                                // Drawing a demand at random and removing it means no demand
                                // repeats within one date. Once the pool is empty the next call
                                // heads home.
                                int idx = new Random().Next(availableDemands.Count);
                                currentDemand = availableDemands[idx];
                                availableDemands.RemoveAt(idx);
                                SetupDemand(currentDemand);
                                activityStage = ActivityStage.DoingDemand;
                            }
                            else
                            {
                                StartReturnHome();
                            }
                        }
                    }
                    break;

                // All demand logic, including Long Drive, runs in ProcessCurrentDemand, which also
                // decides when to leave this stage.
                case ActivityStage.DoingDemand:
                    ProcessCurrentDemand();
                    break;

                case ActivityStage.ReturnHome:
                    // The home check uses a tighter radius of 15 units than the 20 used on the way
                    // out.
                    if (player.Position.DistanceTo(traceyHomeBlipPos) < 15.0f)
                    {
                        if (activityBlip != null)
                        {
                            activityBlip.Delete();
                            activityBlip = null;
                        }

                        // The date ends only once Game.GameTime has passed activityTimer as well.
                        // Until then the player can wait near the house with the blip already
                        // removed.
                        if (Game.GameTime > activityTimer)
                        {
                            // The three goodbye lines are spaced with Script.Wait, which stalls
                            // this script for about five seconds in total.
                            GTA.UI.Notification.PostTicker(GetText("Date_End_1"), false, false);
                            Script.Wait(2000);
                            GTA.UI.Notification.PostTicker(GetText("Date_End_2"), false, false);
                            Script.Wait(2000);
                            GTA.UI.Notification.PostTicker(GetText("Date_End_3"), false, false);
                            Script.Wait(1000);

                            if (tracey != null && tracey.Exists())
                            {
                                // The gain is 2 plus the demands finished, capped at 5. For
                                // example, 0 demands give 2, 2 demands give 4, and 3 or more give
                                // 5. Each stat is then held at no more than 100.
                                int gain = Math.Min(5, 2 + demandsCompletedCount);
                                statTrust = Math.Min(100, statTrust + gain);
                                statFun = Math.Min(100, statFun + gain);
                                statLove = Math.Min(100, statLove + gain);
                                UpdateRelationshipLabels();
                                GTA.UI.Notification.PostTicker($"{GetText("Home_Tracey_Left")}\nTrust +{gain}\nFun +{gain}\nLove +{gain}", false, false);
                                SaveINI();

                                // She leaves the car, and after a one-second pause
                                // HandleFinalWalkAndVanish takes over. The stage goes back to None
                                // whether or not she still exists.
                                tracey.Task.LeaveVehicle(LeaveVehicleFlags.None);
                                Script.Wait(1000);
                                HandleFinalWalkAndVanish();
                            }
                            activityStage = ActivityStage.None;
                        }
                    }
                    break;
            }
        }

        // Spawning & Model Management
        private void SpawnTraceyForActivity()
        {
            // Any earlier Tracey ped is deleted so that only one exists.
            if (tracey != null && tracey.Exists()) tracey.Delete();
            Model pedModel = new Model(traceyModelName);
            // The model request waits up to 1000 ms. If the model still is not loaded, no ped is
            // created and no marker blip is added.
            pedModel.Request(1000);
            if (pedModel.IsLoaded)
            {
                tracey = World.CreatePed(pedModel, traceyHomeBlipPos);
                // Persistence keeps the game from cleaning the ped up, and blocking permanent
                // events stops her reacting to ambient events instead of following her tasks.
                tracey.IsPersistent = true;
                tracey.BlockPermanentEvents = true;
                tracey.IsInvincible = true; // Tracey cannot be harmed

                // Make Tracey proof against all damage types
                Function.Call(Hash.SET_ENTITY_PROOFS, tracey.Handle, true, true, true, true, true, true, true, true);
                
                // Prevent Tracey from being targeted
                Function.Call(Hash.SET_PED_CAN_BE_TARGETTED, tracey.Handle, false);
                
                // Randomize outfit and join the player's group
                Function.Call(Hash.SET_PED_RANDOM_COMPONENT_VARIATION, tracey.Handle, 0);
                // She joins the player's group at spawn so that Pickup's group check normally
                // passes straight away.
                Function.Call(Hash.SET_PED_AS_GROUP_MEMBER, tracey.Handle, Function.Call<int>(Hash.GET_PLAYER_GROUP, Game.Player));

                // This marker is kept apart from activityBlip, so stage changes never remove it.
                // Only the death check deletes it.
                traceyMarkerBlip = tracey.AddBlip();
                traceyMarkerBlip.Color = BlipColor.Pink;
                traceyMarkerBlip.Name = "Tracey";
            }
        }

        // Overworld & Demand Controllers
        private void SetupDemand(string demand)
        {
            // Clearing this flag makes ProcessCurrentDemand wait for the player to arrive at the
            // new spot before running the demand.
            demandSetupDone = false;
            Vector3 destCoord = Vector3.Zero;
            // An unrecognized demand name leaves the destination at Vector3.Zero, the world
            // origin.
            if (demand == "FerrisWheel") destCoord = ferrisWheelCoord;
            else if (demand == "RollerCoaster") destCoord = rollerCoasterCoord;
            else if (demand == "JetSki") destCoord = jetSkiCoord;
            else if (demand == "Walk") destCoord = walkCoord;

            if (activityBlip != null) activityBlip.Delete();
            // This blip's position is the only place ProcessCurrentDemand reads the destination
            // from, so the blip must stay alive for the whole demand.
            activityBlip = World.CreateBlip(destCoord);
            activityBlip.Color = BlipColor.Yellow;
            activityBlip.Name = demand;
            activityBlip.ShowRoute = true;
            // The demand's internal name is placed into the {DEMAND} slot of the request text as
            // it stands.
            GTA.UI.Notification.PostTicker(GetText("Demand_Request").Replace("{DEMAND}", demand), false, false);
        }

        /// <summary>
        /// Drives the active demand on each call and always ends it through FinishDemand, which
        /// chooses between another demand and the trip home.
        /// </summary>
        private void ProcessCurrentDemand()
        {
            Ped player = Game.Player.Character;
            
            // Handling Long Drive
            if (currentDemand == "LongDrive")
            {
                // The timer does not start while the player is on foot, and the start message
                // appears only when the player first gets in.
                if (!player.IsInVehicle())
                {
                    GTA.UI.Screen.ShowSubtitle(GetText("Sub_GetInVehicle"), 100);
                }
                else
                {
                    if (demandEndTime == 0)
                    {
                        // Next(60000, 180000) gives 60,000 to 179,999 ms, roughly one to three
                        // minutes of game time.
                        int duration = new Random().Next(60000, 180000); // 1-3 min
                        demandEndTime = Game.GameTime + duration;
                        GTA.UI.Notification.PostTicker(GetText("LongDrive_Start"), false, false);
                    }

                    // Rounding up means 1,500 ms left shows as 2 s, and the count reaches 0 only
                    // once the time has run out.
                    int secondsLeft = (int)Math.Ceiling((demandEndTime - Game.GameTime) / 1000.0f);
                    GTA.UI.Screen.ShowSubtitle($"Long Drive time remaining: {secondsLeft}s", 100);
                }
                
                // This check sits outside the in-vehicle branch, so a started drive finishes on
                // time even if the player has left the vehicle.
                if (demandEndTime > 0 && Game.GameTime > demandEndTime)
                {
                    FinishDemand();
                }
                return;
            }

            // Demands on site (ride or walk)
            if (activityBlip == null || !activityBlip.Exists()) return;
            // The destination is read back from the blip that SetupDemand created, so this code
            // follows whatever that blip was placed on.
            Vector3 demCoord = activityBlip.Position;

            // Setup is the arrival step: once within 10 units, the screen fades and the demand
            // either resolves at once or switches to its timed phase.
            if (!demandSetupDone)
            {
                if (player.Position.DistanceTo(demCoord) < 10.0f)
                {
                    GTA.UI.Screen.FadeOut(500);
                    Script.Wait(1000);
                    // Rides are shown as a fade of about three seconds and finish right away, with
                    // no timer.
                    if (currentDemand == "FerrisWheel" || currentDemand == "RollerCoaster")
                    {
                        Script.Wait(2000); // simulate ride duration
                        GTA.UI.Screen.FadeIn(500);
                        GTA.UI.Notification.PostTicker(GetText("Ride_After"), false, false);
                        GTA.UI.Notification.PostTicker(GetText("Ride_Fun"), false, false);
                        FinishDemand();
                    }
                    else if (currentDemand == "JetSki" || currentDemand == "Walk")
                    {
                        GTA.UI.Screen.FadeIn(500);
                        if (currentDemand == "JetSki") GTA.UI.Screen.ShowSubtitle(GetText("Sub_SitJetSki"), 5000);
                        else GTA.UI.Screen.ShowSubtitle(GetText("Sub_GoWalk"), 5000);
                        // Jet Ski and Walk continue in the timed branch below on later calls.
                        demandSetupDone = true;
                    }
                }
            }
            else
            {
                if (currentDemand == "JetSki")
                {
                    // The Jet Ski timer starts only after the player is on a jet ski, and the
                    // countdown shows only while they stay on one. Once started, it finishes on
                    // time whatever vehicle the player is in.
                    if (player.IsInVehicle() && player.CurrentVehicle.Model.IsJetSki)
                    {
                        if (demandEndTime == 0)
                        {
                            // Next(120000, 180000) gives 120,000 to 179,999 ms.
                            int duration = new Random().Next(120000, 180000); // 2-3 min
                            demandEndTime = Game.GameTime + duration;
                            GTA.UI.Notification.PostTicker(GetText("JetSki_Start"), false, false);
                        }
                        else
                        {
                            int sLeft = (int)Math.Ceiling((demandEndTime - Game.GameTime) / 1000.0f);
                            GTA.UI.Screen.ShowSubtitle($"Jet Ski time remaining: {sLeft}s", 100);
                        }
                    }
                }
                else if (currentDemand == "Walk")
                {
                    // The Walk timer starts on the first call after setup, with no position or
                    // vehicle condition. Next(60000, 120000) gives 60,000 to 119,999 ms.
                    if (demandEndTime == 0)
                    {
                        int duration = new Random().Next(60000, 120000); // 1-2 min
                        demandEndTime = Game.GameTime + duration;
                    }
                    else
                    {
                        int sLeft = (int)Math.Ceiling((demandEndTime - Game.GameTime) / 1000.0f);
                        GTA.UI.Screen.ShowSubtitle($"Walk time remaining: {sLeft}s", 100);
                    }
                }

                // Shared finish check for both timed demands. It compares against the current game
                // time, so the demand ends on the first call after the deadline.
                if (demandEndTime > 0 && Game.GameTime > demandEndTime)
                {
                    FinishDemand();
                }
            }
        }

        /// <summary>
        /// Ends the current demand and resets the timer and setup flag that the next demand relies
        /// on.
        /// </summary>
        private void FinishDemand()
        {
            if (activityBlip != null) activityBlip.Delete();
            demandEndTime = 0;
            // This count sets the end-of-date stat gain in the ReturnHome stage.
            demandsCompletedCount++;
            demandSetupDone = false;
            
            // Check if Tracey wants to do another demand, or head home
            if (availableDemands.Count > 0 && new Random().Next(0, 100) < 50)
            {
                // OnSite then draws a new random demand, but only once the player is out of any
                // vehicle.
                activityStage = ActivityStage.OnSite; // loop back to choose next demand
            }
            else
            {
                StartReturnHome();
            }
        }

        /// <summary>
        /// Switches to the ReturnHome stage and replaces the activity blip with a route to her
        /// house. Cinema, FinishDemand and an empty demand pool all end a date through here.
        /// </summary>
        private void StartReturnHome()
        {
            GTA.UI.Notification.PostTicker("Tracey: " + GetRandomText("Tired_Messages"), false, false);
            activityStage = ActivityStage.ReturnHome;
            if (activityBlip != null) activityBlip.Delete();
            activityBlip = World.CreateBlip(traceyHomeBlipPos);
            activityBlip.Color = BlipColor.Yellow;
            activityBlip.Name = "Tracey House";
            activityBlip.ShowRoute = true;
        }

        // Input Management
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            // The hotkey responds only with the menu enabled, with the player ped on Franklin's
            // model, and with keyboard input selected.
            if (!menuEnabled) return;
            if (Game.Player.Character == null || Game.Player.Character.Model.Hash != (int)PedHash.Franklin) return;
            if (currentInputMethod == InputMethod.Controller) return;

            // While binding, the next key press is consumed and never toggles the menu.
            if (isBindingKey)
            {
                // Capture binding key
                if (e.KeyCode == Keys.Escape)
                {
                    // Escape cancels the binding and shows the old key again, so Escape itself can
                    // never become the hotkey.
                    isBindingKey = false;
                    GTA.UI.Notification.PostTicker("Hotkey binding cancelled.", false, false);
                    if (bindingItem != null)
                    {
                        bindingItem.SetRightLabel(configuredKey.ToString());
                        bindingItem = null;
                    }
                }
                else
                {
                    // Any other key becomes the hotkey, is saved at once, and is shown on the menu
                    // item that started the binding.
                    configuredKey = e.KeyCode;
                    isBindingKey = false;
                    SaveINI();
                    GTA.UI.Notification.PostTicker($"Hotkey saved: {configuredKey}", false, false);
                    if (bindingItem != null)
                    {
                        bindingItem.SetRightLabel(configuredKey.ToString());
                        bindingItem = null;
                    }
                }
            }
            else
            {
                if (e.KeyCode == configuredKey)
                {
                    // Pressing the configured key toggles the main menu between shown and hidden.
                    mainMenu.Visible = !mainMenu.Visible;
                }
            }
        }

        // Interior handling (Franklin's mansion and Michael's house)
        private void LoadInteriors()
        {
            // Each of these names is requested as an IPL so that its map section is loaded.
            string[] interiors = {
                "v_michael",
                "v_michael_garage",
                "v_michael_lounge",
                "v_michael_bed",
                "v_franklin",
                "v_franklin_bed",
                "v_franklin_garage",
                "v_franklin_mansion",
                "v_franklin_mansion_bed",
                "v_franklin_mansion_garage",
                "v_torture"
            };

            // Requests are sent one by one and none of the results are checked here.
            foreach (string intName in interiors)
            {
                Function.Call(Hash.REQUEST_IPL, intName);
            }
        }
    }
