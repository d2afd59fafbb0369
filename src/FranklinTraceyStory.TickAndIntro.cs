/*
 * Runs a per-frame story loop that only acts while the player is Franklin. Each tick passes
 * through gates in a fixed order: controller-button rebinding, a one-shot failure check on death
 * or arrest, menu processing, and a reset confirmation prompt. Only after these does it do the
 * one-time spawn of the car, Tracey and a hidden home blip, then start the intro near blipPos and
 * escort Tracey until arrival ends the story. Shared flags such as spawnedOnLoad, missionStarted,
 * inCarWithTracey and arrivedHome decide which stage runs. Many steps call Script.Wait, which
 * pauses the whole tick while dialogue or walking plays out.
 */
using System;
using GTA;
using GTA.Native;
using GTA.UI;
using System.Windows.Forms;
using System.Linq;
using Control = GTA.Control;
using Screen = GTA.UI.Screen;

public partial class FranklinTraceyStory : Script
{
    private void OnTick(object sender, EventArgs e)
    {
        // Player safety check
        if (Game.Player.Character == null || Game.Player.Character.Model.Hash != unchecked((int)PedHash.Franklin))
            return;

        // --- CONTROLLER BINDING LOGIC ---
        if (isBindingController)
        {
            // Disables every control for this frame, so the button being captured does not also
            // act in game while binding.
            Function.Call(Hash.DISABLE_ALL_CONTROL_ACTIONS, 0); 
            
            // Press ESC to cancel binding without losing original settings
            if (Game.IsKeyPressed(Keys.Escape))
            {
                // controllerMenuButton has not been changed yet, so the label goes back to the
                // existing binding.
                isBindingController = false;
                if (bindingControllerItem != null) bindingControllerItem.SetRightLabel(controllerMenuButton.ToString());
                Notification.PostTicker("Cancelled.", false, false);
                return;
            }

            // Listen for controller buttons
            var allControls = Enum.GetValues(typeof(Control)).Cast<Control>().Reverse(); 
            foreach (Control c in allControls)
            {
                if (Game.IsControlJustPressed(c))
                {
                    // Weapon wheel prev/next are stored as ScriptLB/ScriptRB instead, so the saved
                    // binding is the script bumper control and not the weapon wheel one.
                    var safeControl = (c == Control.WeaponWheelPrev) ? Control.ScriptLB : 
                                      (c == Control.WeaponWheelNext) ? Control.ScriptRB : c;
                    controllerMenuButton = safeControl;
                    isBindingController = false;
                    if (bindingControllerItem != null) bindingControllerItem.SetRightLabel(controllerMenuButton.ToString());
                    Notification.PostTicker("Saved: " + safeControl.ToString(), false, false);
                    // Persists the new binding at once, without waiting for any menu action.
                    SaveINI();
                    break;
                }
            }
            // Returns even when nothing was pressed, so binding keeps owning every frame until a
            // button or Escape ends it.
            return; // Binding action takes over the frame entirely
        }
        // --- END BINDING LOGIC ---

        // Check End states to prevent fail-fail loop
        bool isDead = Game.Player.Character.IsDead;
        bool isBusted = Function.Call<bool>(Hash.IS_PLAYER_BEING_ARRESTED, Game.Player, true);
        
        if (isDead || isBusted)
        {
            // wasDeadOrBusted latches the failure, so HandleMissionFailure runs once per death or
            // arrest: dead for 300 ticks gives one call. The latch clears on the first tick the
            // player is alive and not being arrested.
            if (!wasDeadOrBusted)
            {
                HandleMissionFailure();
                wasDeadOrBusted = true;
            }
            return;
        }
        else
        {
            wasDeadOrBusted = false;
        }

        // Sits after the failure check, so menus are not processed while the player is dead or
        // being arrested.
        _menuPool.ProcessMenus();

        // --- CONTROLLER MENU TOGGLE LOGIC ---
        if (menuEnabled && currentInputMethod == InputMethod.Controller)
        {
            // The bound button toggles the main menu only in controller mode and only while
            // menuEnabled is set.
            if (Game.IsControlJustPressed(controllerMenuButton))
            {
                // Toggle the menu's visibility: Open if closed, close if open
                mainMenu.Visible = !mainMenu.Visible;
            }
        }

        // Relationship reset confirmation prompt logic
        if (waitingForResetConfirm)
        {
            // Redrawn every tick with a 100 ms duration, so the prompt stays on screen for as long
            // as confirmation is pending.
            string confirmPrompt = currentInputMethod == InputMethod.Keyboard 
                ? "~y~Press Y to Reset and N to Cancel" 
                : "~y~Press D-Right to Reset and D-Left to Cancel";
            Screen.ShowSubtitle(confirmPrompt, 100);

            // Y or D-Right to confirm
            if (IsAcceptPressed())
            {
                // Accepting clears all three stats, storyCompleted and each companion mission
                // flag, then refreshes the labels and saves. spawnedOnLoad and missionStarted are
                // left alone, which is why the ticker asks for a restart.
                statTrust = 0;
                statFun = 0;
                statLove = 0;
                storyCompleted = false;
                
                // Reset Jimmy flags
                jimmyMissionCompleted = false;
                jimmyMissionState = 0;

                // Reset Amanda flags
                amandaMissionCompleted = false;
                amandaMissionState = 0;

                // Reset Michael flags
                michaelMissionCompleted = false;
                michaelMissionState = 0;

                UpdateRelationshipLabels();
                SaveINI();
                
                Notification.PostTicker("Relationship Reset. Restart game to play intro mission.", false, false);
                waitingForResetConfirm = false;
            }
            // N or D-Left to cancel
            else if (IsRejectPressed())
            {
                waitingForResetConfirm = false;
            }
            
            // Returns whether or not an answer came this frame, so nothing below runs until the
            // prompt is resolved.
            return; // Pause normal mission tick while awaiting confirmation
        }

        // --- ON-LOAD SPAWN PRELOAD (Delayed Safety) ---
        if (!spawnedOnLoad && Game.Player != null && Game.Player.Character != null && Game.Player.Character.Exists())
        {
            // Runs once per session because spawnedOnLoad is set afterwards. If Tracey fails to
            // spawn, the starter below stays blocked, since it needs her to exist.
            GTA.Script.Wait(200); 
            TryCreateVehicle();
            TryCreateTracey();
            CreateHomeBlip();
            spawnedOnLoad = true;
        }

        // --- MISSION STARTER LOGIC ---
        if (!missionStarted && spawnedOnLoad && !storyCompleted && tracey != null && tracey.Exists())
        {
            Ped player = Game.Player.Character;
            // The intro triggers when the player is within 6 m of blipPos, and missionStarted
            // stops it from firing twice.
            if (player.Position.DistanceTo(blipPos) < 6.0f)
            {
                missionStarted = true;
                
                // CLEANUP MENU BLIP as soon as the mission starts
                if (missionBlip != null)
                {
                    try { missionBlip.Delete(); } catch { }
                    missionBlip = null;
                }

                // --- INTRO DIALOGUE CONVERSATION ---
                Notification.PostTicker(GetText("Intro_Tracey_1"), false, false);
                // These pauses add up to 3.7 seconds, during which the script does nothing else.
                GTA.Script.Wait(700);
                Notification.PostTicker(GetText("Intro_Tracey_2"), false, false);
                GTA.Script.Wait(1000);
                Notification.PostTicker(GetText("Intro_Franklin_1"), false, false);
                GTA.Script.Wait(1000);
                Notification.PostTicker(GetText("Intro_Tracey_3"), false, false);
                GTA.Script.Wait(500);
                Notification.PostTicker(GetText("Intro_Franklin_2"), false, false);
                GTA.Script.Wait(500);
                Notification.PostTicker(GetText("Intro_Tracey_4"), false, false);

                traceyFollowing = true;
                // Adds Tracey to the player's group and pins her there, so she follows the player
                // on foot.
                Function.Call(Hash.SET_PED_AS_GROUP_MEMBER, tracey.Handle, Function.Call<int>(Hash.GET_PLAYER_GROUP, Game.Player));
                Function.Call(Hash.SET_PED_NEVER_LEAVES_GROUP, tracey.Handle, true);

                // She is warped in only when the player already sits in the spawned car. Otherwise
                // HandleFollowBehavior has her board whatever vehicle the player enters later.
                if (player.IsInVehicle() && player.CurrentVehicle == spawnedCar)
                {
                    tracey.Task.WarpIntoVehicle(spawnedCar, VehicleSeat.Passenger);
                    inCarWithTracey = true;
                    // The home blip is created with alpha 0, and full alpha reveals it once Tracey
                    // rides with the player.
                    if (homeBlip != null) homeBlip.Alpha = 255;
                }
                
                convoState = 0; 
            }
        }

        // --- MISSION FOLLOWER MECHANICS ---
        if (tracey != null && tracey.Exists())
        {
            // Reapplied every tick while Tracey exists, even before the mission starts.
            tracey.IsPersistent = true;
            tracey.BlockPermanentEvents = true;
            tracey.KeepTaskWhenMarkedAsNoLongerNeeded = true;
        }

        // Following and arrival checks run only after the intro has started.
        if (spawnedOnLoad && missionStarted)
        {
            HandleFollowBehavior();
            MonitorArrivalToHome();
        }

        // Handle random activities and missions
        ProcessActivity();
        ProcessJimmyMission(); // JIMMY
        ProcessAmandaMission(); // AMANDA
        ProcessMichaelMission(); // MICHAEL
        ProcessRandomInvites();
        ProcessSneakMission();
        ProcessAmbientHiding();
        DisableCharacterSwitchIfNeeded();
    }

    // ===================== SPAWN UTILS =====================
    private void TryCreateVehicle()
    {
        // Keeps one car: it returns at once if the spawned car still exists.
        if (spawnedCar != null && spawnedCar.Exists()) return;
        Model carModel = new Model(VehicleHash.Washington);
        carModel.Request(500);
        int waitCount = 0;
        // Polls for at most 20 × 50 ms = 1 s. After that the vehicle is created whether or not the
        // model finished loading.
        while (!carModel.IsLoaded && waitCount < 20) { GTA.Script.Wait(50); waitCount++; }
        spawnedCar = World.CreateVehicle(carModel, carPos, carHeading);
        if (spawnedCar != null)
        {
            spawnedCar.IsPersistent = true;
            spawnedCar.PlaceOnGround();
            spawnedCar.LockStatus = VehicleLockStatus.Unlocked;
        }
    }

    private void TryCreateTracey()
    {
        if (tracey != null && tracey.Exists()) return;
        Model traceyModel = new Model(traceyModelName);
        // Falls back to a stock model when traceyModelName is not in the game files.
        if (!traceyModel.IsInCdImage) traceyModel = new Model("a_f_y_bevhills_01");
        traceyModel.Request(1000);
        int waitCount = 0;
        while (!traceyModel.IsLoaded && waitCount < 20) { GTA.Script.Wait(50); waitCount++; }

        try 
        {
            // Deletes every existing ped sharing the chosen model's hash, except the player, so
            // only the new Tracey remains. Any exception is swallowed.
            Ped[] allPeds = World.GetAllPeds();
            foreach(Ped p in allPeds) 
            {
                if (p != null && p.Exists() && p.Model.Hash == traceyModel.Hash && p.Handle != Game.Player.Character.Handle) 
                {
                    p.Delete(); // Cleanup duplicates
                }
            }
        } catch {}

        tracey = World.CreatePed(traceyModel, traceySpawnPos, 0f);

        if (tracey != null)
        {
            tracey.IsPersistent = true;
            tracey.BlockPermanentEvents = true;
            tracey.KeepTaskWhenMarkedAsNoLongerNeeded = true;
            tracey.IsInvincible = true; 
            // Sets every proof flag on Tracey together with invincibility and untargetability.
            Function.Call(Hash.SET_ENTITY_PROOFS, tracey.Handle, true, true, true, true, true, true, true, true); 
            Function.Call(Hash.SET_PED_CAN_BE_TARGETTED, tracey.Handle, false);  
            Function.Call((Hash)0xC8A9481A01E63C28, tracey.Handle, 0);

            // The animation loops with no end time until another task replaces it.
            PlayAmbientAnim(tracey, "random@escape_panic_female", "panic", 1.0f);
        }
    }

    private void CreateHomeBlip()
    {
        // Created only while homeBlip is null, and hidden through alpha 0 until Tracey rides
        // along.
        if (homeBlip == null)
        {
            homeBlip = World.CreateBlip(traceyHomeBlipPos);
            homeBlip.IsShortRange = false;
            homeBlip.Name = "Tracey House";
            homeBlip.Alpha = 0;
        }
    }

    private void PlayAmbientAnim(Ped p, string dict, string anim, float speed = 1.0f)
    {
        if (p == null || !p.Exists()) return;
        Function.Call(Hash.REQUEST_ANIM_DICT, dict);
        int loadCount = 0;
        // Waits up to 20 × 50 ms for the dictionary, then tries to play the animation anyway,
        // ignoring any failure.
        while (!Function.Call<bool>(Hash.HAS_ANIM_DICT_LOADED, dict) && loadCount < 20) { GTA.Script.Wait(50); loadCount++; }
        try 
        {
            p.Task.PlayAnimation(dict, anim, speed, -1, AnimationFlags.Loop);
        }
        catch { }
    }

    private void HandleFollowBehavior()
    {
        if (tracey == null || !tracey.Exists()) return;
        Ped player = Game.Player.Character;

        tracey.IsPersistent = true;
        tracey.BlockPermanentEvents = true;
        tracey.KeepTaskWhenMarkedAsNoLongerNeeded = true;

        if (player.IsInVehicle() && player.CurrentVehicle != null)
        {
            // Boarding is tasked only if she is neither inside nor already entering a vehicle. She
            // takes the passenger seat if it is free, otherwise any seat, so the task is not
            // reissued every tick.
            if (!tracey.IsInVehicle() && !tracey.IsEnteringVehicle)
            {
                Vehicle pv = player.CurrentVehicle;
                if (pv.IsSeatFree(VehicleSeat.Passenger)) tracey.Task.EnterVehicle(pv, VehicleSeat.Passenger, -1, 1.0f, 0);
                else tracey.Task.EnterVehicle(pv, VehicleSeat.Any, -1, 1.0f, 0);
            }

            // inCarWithTracey becomes true only when both share the vehicle. While she is still
            // boarding it keeps its previous value, and it clears once the player is on foot.
            if (tracey.IsInVehicle() && tracey.CurrentVehicle == player.CurrentVehicle)
            {
                inCarWithTracey = true;
                if (homeBlip != null) homeBlip.Alpha = 255;
            }
        }
        else
        {
            inCarWithTracey = false;
        }

        // Makes Tracey look at the player within 6 m, but only while she is not marked as
        // following and convoState is 0.
        if (!traceyFollowing && convoState == 0 && missionStarted)
        {
            if (player.Position.DistanceTo(tracey.Position) < 6.0f)
            {
                tracey.Task.LookAt(player, -1);
            }
        }
    }

    private void MonitorArrivalToHome()
    {
        // The arrivedHome guard stops the arrival sequence from re-entering on later ticks.
        if (!missionStarted || !inCarWithTracey || arrivedHome) return;

        float arrivalDist = Game.Player.Character.Position.DistanceTo(traceyHomeBlipPos);
        // Measures from the player, not Tracey, with a 20 m radius around traceyHomeBlipPos.
        if (arrivalDist < 20.0f)
        {
            arrivedHome = true;
            
            // FORCE MENU BLIP CLEANUP
            if (missionBlip != null)
            {
                try { missionBlip.Delete(); } catch { }
                missionBlip = null;
            }
            if (homeBlip != null)
            {
                try { homeBlip.Delete(); } catch { }
                homeBlip = null;
            }
            if (traceyMarkerBlip != null)
            {
                try { traceyMarkerBlip.Delete(); } catch { }
                traceyMarkerBlip = null;
            }

            // Tracey is told to get out, and the 800 ms pause gives her time before the dialogue
            // starts.
            tracey.Task.LeaveVehicle(LeaveVehicleFlags.None);
            GTA.Script.Wait(800);

            Notification.PostTicker(GetText("Home_Tracey_1"), false, false);
            GTA.Script.Wait(1000);
            Notification.PostTicker(GetText("Home_Franklin_1"), false, false);
            GTA.Script.Wait(1000);
            Notification.PostTicker(GetText("Home_Tracey_2"), false, false);

            // The walk can block for up to 30 s. storyCompleted is then set and saved, which keeps
            // the intro starter from firing again.
            HandleFinalWalkAndVanish();
            StartMenuNow();

            storyCompleted = true;
            SaveINI();
        }
    }

    private void HandleFinalWalkAndVanish()
    {
        if (tracey == null || !tracey.Exists()) return;
        // Clears her looping or follow task so the nav-mesh walk at speed 1.0 takes over.
        Function.Call(Hash.CLEAR_PED_TASKS, tracey.Handle);
        Function.Call(Hash.TASK_FOLLOW_NAV_MESH_TO_COORD, tracey.Handle, traceyFinalWalkPos.X, traceyFinalWalkPos.Y, traceyFinalWalkPos.Z, 1.0f, -1, 0.0f, 0, 0.0f);

        int waitCount = 0;
        // Polls every 200 ms until she is within 2.5 m or 150 polls (30 s) pass, so a stuck Tracey
        // cannot hang the script for longer.
        while (tracey != null && tracey.Exists() && tracey.Position.DistanceTo(traceyFinalWalkPos) > 2.5f && waitCount < 150)
        {
            GTA.Script.Wait(200);
            waitCount++;
        }

        if (tracey != null && tracey.Exists())
        {
            // Deletes her whether she arrived or the wait timed out.
            tracey.Delete();
            tracey = null;
            GTA.UI.Notification.PostTicker(GetText("Home_Tracey_Left"), false, false);
        }

        if (missionBlip != null)
        {
            try { missionBlip.Delete(); } catch { }
            missionBlip = null;
        }
        if (homeBlip != null)
        {
            try { homeBlip.Delete(); } catch { }
            homeBlip = null;
        }

        // Clears the intro flags. spawnedOnLoad stays true, so Tracey is not respawned in this
        // session.
        missionStarted = false;
        inCarWithTracey = false;
        traceyFollowing = false;
        arrivedHome = false;
        convoState = 0;
    }
}
