/*
 * Runs a story mod script: construction loads saved settings and progress from an INI file,
 * prepares translations, prompts and interiors, builds the NativeUI menu and hooks the tick, key
 * and abort handlers. The menu is rebuilt from flags such as menuActive and from the three
 * relationship stats whenever state changes. Settings changes are written back through SaveINI.
 * Picking an activity goes through StartActivityRequest, which opens one of three gated missions
 * depending on the average of trust, fun and love, or else records a pending activity with a reply
 * deadline. Until the story is completed, a map blip marks the opening mission.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using GTA;
using GTA.Math;
using NativeUI;

public partial class FranklinTraceyStory : Script
{
    /// <summary>
    /// Replaced with a fresh pool on every menu rebuild, so any reference to an older pool stops
    /// covering the current submenus.
    /// </summary>
    private MenuPool _menuPool;
    private UIMenu mainMenu;
    private const string PremiumUpgradeUrl = "https://shop.example/premium-edition/";
    private UIMenuItem itemTrust, itemFun, itemLove, itemOverall;
    /// <summary>
    /// Relative path under the scripts folder. It is read once at construction and overwritten in
    /// full by every SaveINI call.
    /// </summary>
    private string iniFile = Path.Combine("scripts", "FranklinTraceyStory.ini");
    /// <summary>
    /// Also the fallback when the Hotkey entry cannot be parsed or the file cannot be read at all.
    /// </summary>
    private Keys configuredKey = Keys.H;
    private bool menuEnabled = true;
    
    private InputMethod currentInputMethod = InputMethod.Keyboard;
    /// <summary>
    /// Default controller button. LoadINI swaps the weapon-wheel controls for ScriptLB and ScriptRB
    /// when it reads them back.
    /// </summary>
    private GTA.Control controllerMenuButton = GTA.Control.ScriptLB;
    /// <summary>
    /// Set by the Settings menu when the player asks to bind a controller button. The handler only
    /// sets this flag and relabels the item; it does not capture the button.
    /// </summary>
    private bool isBindingController = false;
    private UIMenuItem bindingControllerItem = null;
    
    private Language currentLanguage = Language.English;
    /// <summary>
    /// Keyboard counterpart of isBindingController, paired with bindingItem so the waiting item can
    /// be relabelled later.
    /// </summary>
    private bool isBindingKey = false;
    private UIMenuItem bindingItem = null;

    /// <summary>
    /// Text is looked up first by string id and then by language. listDb below holds several
    /// variants for each id and language.
    /// </summary>
    private Dictionary<string, Dictionary<Language, string>> textDb = new Dictionary<string, Dictionary<Language, string>>();
    private Dictionary<string, Dictionary<Language, List<string>>> listDb = new Dictionary<string, Dictionary<Language, List<string>>>();

    private Vector3 blipPos = new Vector3(89.1078f, -1280.208f, 29.0768f);
    
    private Vector3 carPos = new Vector3(96.0365f, -1280.612f, 28.6940f);
    private float carHeading = -86.1563f;

    private Vector3 traceySpawnPos = new Vector3(97.0225f, -1279.242f, 29.0484f);
    private Vector3 traceyHomeBlipPos = new Vector3(-851.905f, 158.061f, 65.2259f);
    private Vector3 traceyFinalWalkPos = new Vector3(-817.7129f, 177.8354f, 72.1546f);
    
    private Blip missionBlip = null;
    private Blip homeBlip = null;
    private Blip traceyMarkerBlip = null;
    private Vehicle spawnedCar = null;
    private Ped tracey = null;

    private bool missionStarted = false;
    private bool traceyFollowing = false;
    private bool inCarWithTracey = false;
    private bool arrivedHome = false;
    private bool spawnedOnLoad = false;
    private int convoState = 0;
    private bool menuActive = false;
    private string traceyModelName = "ig_tracydisanto";
    
    /// <summary>
    /// The three stats are shown as percentages, averaged with integer division to gate missions,
    /// and saved as TT, FN and LV.
    /// </summary>
    private int statTrust = 0;
    private int statFun = 0;
    private int statLove = 0;
    private bool storyCompleted = false;
    
    private int lastSneakDay = -100;
    private int lastActivityInviteDay = -100;
    private int nextInviteCheck = 0;
    
    private bool jimmyMissionCompleted = false;
    private int jimmyMissionState = 0;
    
    private bool waitingForResetConfirm = false;
    
    private ActivityStage activityStage = ActivityStage.None;
    private string currentActivity = "";
    private int activityTimer = 0;
    private Blip activityBlip = null;
    
    private List<string> availableDemands = new List<string>();
    private int demandsCompletedCount = 0;
    private string currentDemand = "";
    private int demandEndTime = 0;
    private string pendingInviteActivity = "";
    private int dailyRoomHangoutCount = 0;
    private int lastRoomHangoutDay = -1;
    private bool demandSetupDone = false;
    
    private readonly Vector3 beachCoord = new Vector3(-1526.901f, -977.7973f, 13.0136f);
    private readonly Vector3 ferrisWheelCoord = new Vector3(-1657.925f, -1122.911f, 13.0190f);
    private readonly Vector3 rollerCoasterCoord = new Vector3(-1651.038f, -1130.201f, 18.3345f);
    private readonly Vector3 jetSkiCoord = new Vector3(-1624.808f, -1165.076f, 1.6892f);
    private readonly Vector3 walkCoord = new Vector3(-1567.207f, -1163.632f, 2.3536f);
    private readonly Vector3 cinemaDriveCoord = new Vector3(-1409.78f, -206.78f, 46.5923f);
    private readonly Vector3 cinemaEnterCoord = new Vector3(-1422.219f, -212.078f, 46.5004f);
    
    private SneakStage sneakStage = SneakStage.None;
    private int noiseWarnings = 0;
    private Ped michael = null;
    private int sneakTimer = 0;
    private int cutsceneStartTime = 0;
    private bool cutsceneSwapDone = false;
    
    private readonly Vector3 sneakStartCoord = new Vector3(-852.3969f, 178.9902f, 69.686f);
    private readonly Vector3 traceyRoomSpawn = new Vector3(-799.9601f, 170.0542f, 76.7244f);
    private readonly Vector3 sneakTargetCoord = new Vector3(-801.8619f, 173.2966f, 76.7296f);
    private readonly Vector3 traceyBedCoord = new Vector3(-801.0618f, 171.903f, 77.4101f);
    private readonly Vector3 franklinPostCoord = new Vector3(-803.0596f, 174.564f, 76.7407f);
    private readonly Vector3 michaelDisappearCoord = new Vector3(-817.7129f, 177.8354f, 72.1546f);
    private readonly Vector3 sneakOutsideDoor = new Vector3(-817.6107f, 177.8979f, 72.2052f);
    private readonly Vector3 sneakInsideDoor = new Vector3(-815.1553f, 179.0253f, 72.0253f);

    private readonly Vector3 jimmySpawnPos = new Vector3(-849.7188f, 161.7188f, 66.1314f);
    private readonly Vector3 jimmyCarPos = new Vector3(-848.6565f, 159.8392f, 65.7878f);
    private readonly Vector3 jimmyDestPos = new Vector3(130.9529f, -2192.806f, 6.0333f);
    private Ped jimmy = null;
    private Vehicle jimmyCar = null;
    private Blip jimmyBlip = null;
    
    private readonly Vector3 jimmyTriggerPos = new Vector3(171.1548f, -2190.663f, 5.9869f);
    private readonly Vector3 jimmyVanishPos = new Vector3(140.8921f, -2202.25f, 4.688f);
    private readonly Vector3[] guardPositions = new Vector3[] {
        new Vector3(131.7545f, -2199.346f, 6.2251f),
        new Vector3(132.1566f, -2204.097f, 7.1819f),
        new Vector3(124.7572f, -2202.312f, 6.0164f)
    };
    private readonly Vector3 traceyRescuePos = new Vector3(147.4495f, -2201.918f, 4.6836f);
    private readonly Vector3 infiltrationPos = new Vector3(133.9793f, -2203.468f, 7.1866f);
    private readonly Vector3 hospitalDrivePos = new Vector3(-476.7249f, -357.3668f, 34.0988f);
    private readonly Vector3 hospitalWalkPos = new Vector3(-449.9634f, -340.7244f, 34.5012f);

    private List<Ped> jimmyGuards = new List<Ped>();
    private List<Ped> wave2Guards = new List<Ped>();
    private bool guardsSpawned = false;
    private bool jimmyWalking = false;
    private int jimmyHitCounter = 0;
    private int dialogueTimer = 0;
    private int dialogueStage = 0;
    private int hideAmbientTimer = 0;

    private bool amandaMissionCompleted = false;
    private int amandaMissionState = 0;
    private Vehicle amandaCar = null;
    private Ped amanda = null;
    private List<Ped> amandaGuards = new List<Ped>();
    private readonly Vector3 amandaTriggerPos = new Vector3(1224.2446f, -1289.307f, 35.2062f);
    private readonly Vector3 amandaCarPos = new Vector3(1212.4744f, -1293.752f, 35.3720f);
    private readonly Vector3 amandaGuard1 = new Vector3(1178.6526f, -1297.3260f, 34.788576f);
    private readonly Vector3 amandaGuard2 = new Vector3(1176.2637f, -1302.8120f, 34.79199f);
    private readonly Vector3 amandaTraceyPos = new Vector3(1152.1473f, -1285.874f, 34.662406f);
    /// <summary>
    /// Fixed size of three entries.
    /// </summary>
    private int[] traceyClothes = new int[3];

    private bool michaelMissionCompleted = false;
    private int michaelMissionState = 0;
    private Vehicle michaelCar = null;
    private Ped bossMichael = null;
    private List<Ped> michaelGuards = new List<Ped>();
    private readonly Vector3 michaelCrashPos = new Vector3(7.6736f, -1449.904f, 30.5415f);
    private readonly Vector3 traceyRescueBlipPosMichael = new Vector3(89.785f, -1281.927f, 29.2097f);
    private readonly Vector3 traceyRescuePosMichael = new Vector3(94.7851f, -1291.27f, 29.2519f);
    private int michaelDialogueTimer = 0;
    private int michaelDialogueStage = 0;

    private bool wasDeadOrBusted = false;

    /// <summary>
    /// LoadINI runs first so that language, input method, stats and completion flags are in place
    /// before translations, prompts and the menu are built from them.
    /// </summary>
    public FranklinTraceyStory()
    {
        LoadINI();
        InitTranslations();
        UpdatePromptsForInputMethod();
        LoadInteriors();
        
        // mainMenu is created only here. Later rebuilds clear its items and re-add it to a new
        // pool, so the same top-level menu object survives.
        _menuPool = new MenuPool();
        mainMenu = new UIMenu("TRACEY", "Franklin & Tracey Story");
        _menuPool.Add(mainMenu);
        
        UpdateMenuForState();

        Tick += OnTick;
        KeyDown += OnKeyDown;
        Aborted += OnAborted;

        // On a completed story the opening blip is skipped and the full menu is unlocked at once,
        // with spawnedOnLoad marking that this happened during load.
        if (!storyCompleted)
        {
            CreateMissionBlip();
        }
        else
        {
            menuActive = true;
            spawnedOnLoad = true;
            UpdateMenuForState();
        }
    }

    private void LoadINI()
    {
        try
        {
            // A missing file is first written out from the current defaults, so the read below
            // normally finds one. If that write fails silently, the read throws and the outer
            // catch handles it.
            if (!File.Exists(iniFile))
            {
                SaveINI();
            }
            string[] lines = File.ReadAllLines(iniFile);
            foreach (string line in lines)
            {
                if (line.StartsWith("Hotkey="))
                {
                    // Substring(7) skips "Hotkey=". The key name is matched case-insensitively,
                    // and an unknown name falls back to H.
                    try { configuredKey = (Keys)Enum.Parse(typeof(Keys), line.Substring(7).Trim(), true); }
                    catch { configuredKey = Keys.H; }
                }
                else if (line.StartsWith("MT="))
                {
                    string val = line.Substring(3).Trim();
                    // Only "100" or any casing of "true" turns the flag on. "001", the value
                    // SaveINI writes for false, and every other string turn it off.
                    menuEnabled = (val == "100" || val.ToLower() == "true");
                }
                else if (line.StartsWith("IC="))
                {
                    string val = line.Substring(3).Trim();
                    storyCompleted = (val == "100" || val.ToLower() == "true");
                }
                else if (line.StartsWith("TT=")) int.TryParse(line.Substring(3), out statTrust);
                else if (line.StartsWith("FN=")) int.TryParse(line.Substring(3), out statFun);
                else if (line.StartsWith("LV=")) int.TryParse(line.Substring(3), out statLove);
                else if (line.StartsWith("JMC=")) { string val = line.Substring(4).Trim(); jimmyMissionCompleted = (val == "100" || val.ToLower() == "true"); }
                else if (line.StartsWith("AMC=")) { string val = line.Substring(4).Trim(); amandaMissionCompleted = (val == "100" || val.ToLower() == "true"); }
                else if (line.StartsWith("MMC=")) { string val = line.Substring(4).Trim(); michaelMissionCompleted = (val == "100" || val.ToLower() == "true"); }
                else if (line.StartsWith("Language=")) {
                    // Unlike Hotkey, this parse is case-sensitive. An unrecognised name falls back
                    // to English.
                    try { currentLanguage = (Language)Enum.Parse(typeof(Language), line.Substring(9)); }
                    catch { currentLanguage = Language.English; }
                }
                else if (line.StartsWith("InputMethod="))
                {
                    try { currentInputMethod = (InputMethod)Enum.Parse(typeof(InputMethod), line.Substring(12)); }
                    catch { currentInputMethod = InputMethod.Keyboard; }
                }
                else if (line.StartsWith("ControllerKey="))
                {
                    try { 
                        controllerMenuButton = (GTA.Control)Enum.Parse(typeof(GTA.Control), line.Substring(14).Trim()); 
                        // Weapon-wheel previous and next are remapped to the script bumper
                        // controls, so a saved weapon-wheel binding never becomes the menu button.
                        if (controllerMenuButton == GTA.Control.WeaponWheelPrev) controllerMenuButton = GTA.Control.ScriptLB;
                        if (controllerMenuButton == GTA.Control.WeaponWheelNext) controllerMenuButton = GTA.Control.ScriptRB;
                    }
                    catch { controllerMenuButton = GTA.Control.ScriptLB; }
                }
            }
        }
        catch
        {
            // Only the hotkey and the menu flag are reset here. Every field parsed before the
            // failure keeps its new value.
            configuredKey = Keys.H;
            menuEnabled = true;
        }
    }
    private void SaveINI()
    {
        try
        {
            // Booleans are written as "100" or "001", the form LoadINI reads back. Line order does
            // not matter to LoadINI, which matches each line by its prefix.
            string content = "[FranklinTraceyStory]\n" 
                             + "Hotkey=" + configuredKey.ToString() + "\n" 
                             + "Language=" + currentLanguage.ToString() + "\n" 
                             + "\n"
                             + "InputMethod=" + currentInputMethod.ToString() + "\n"
                             + "ControllerKey=" + controllerMenuButton.ToString() + "\n"
                             + "MT=" + (menuEnabled ? "100" : "001") + "\n"
                             + "IC=" + (storyCompleted ? "100" : "001") + "\n"
                             + "TT=" + statTrust.ToString() + "\n"
                             + "FN=" + statFun.ToString() + "\n"
                             + "LV=" + statLove.ToString() + "\n"
                             + "JMC=" + (jimmyMissionCompleted ? "100" : "001") + "\n"
                             + "AMC=" + (amandaMissionCompleted ? "100" : "001") + "\n"
                             + "MMC=" + (michaelMissionCompleted ? "100" : "001") + "\n";
            // Replaces the whole file. Any exception is swallowed, so a failed write just leaves
            // the settings unpersisted.
            File.WriteAllText(iniFile, content);
        }
        catch { }
    }

    /// <summary>
    /// Rebuilds the whole menu tree from the current state. Items are cleared and the pool is made
    /// anew first, so repeated calls do not stack entries or keep earlier submenus.
    /// </summary>
    private void UpdateMenuForState()
    {
        try
        {
            // Earlier submenus go with the old pool.
            mainMenu.MenuItems.Clear();
            _menuPool = new MenuPool();
            _menuPool.Add(mainMenu);

            // While locked, the only story entry is a disabled placeholder. The Settings and
            // Premium submenus are still added further down.
            if (!menuActive)
            {
                UIMenuItem lockedItem = new UIMenuItem("Story not Started Yet!", "Complete the initial rescue mission to unlock this menu.");
                // Setting Enabled is wrapped on its own so a failure there does not stop the item
                // from being added.
                try { lockedItem.Enabled = false; } catch { }
                lockedItem.SetRightLabel("Locked");
                mainMenu.AddItem(lockedItem);
            }
            else
            {
                UIMenu activitiesMenu = _menuPool.AddSubMenu(mainMenu, "Activities", "Invite Tracey to various activities to increase your relationship.");
                
                UIMenuItem beachItem = new UIMenuItem("Beach", "Go to the beach with Tracey.");
                UIMenuItem longDriveItem = new UIMenuItem("Long Drive", "Go for a long drive with Tracey.");
                UIMenuItem cinemaItem = new UIMenuItem("Cinema", "Watch a movie with Tracey.");
                UIMenuItem roomItem = new UIMenuItem("Room Hangout", "Premium Edition has more advanced RoomHangout.");
                
                UIMenuItem moreActivitiesItem = new UIMenuItem("~p~More Activities", "~h~~p~Upgrade to PREMIUM EDITION for More Activities.");
                
                activitiesMenu.AddItem(beachItem);
                activitiesMenu.AddItem(longDriveItem);
                activitiesMenu.AddItem(cinemaItem);
                activitiesMenu.AddItem(roomItem);
                activitiesMenu.AddItem(moreActivitiesItem);

                UIMenu relMenu = _menuPool.AddSubMenu(mainMenu, "Relation Level", "Check your current relationship status with Tracey.");
                
                // The four stat items are recreated on every rebuild and stored in fields, so
                // UpdateRelationshipLabels always updates the items currently shown.
                itemTrust = new UIMenuItem("Trust", "");
                itemFun = new UIMenuItem("Fun", "");
                itemLove = new UIMenuItem("Love", "");
                itemOverall = new UIMenuItem("Overall", "");
                
                itemTrust.Enabled = false;
                itemFun.Enabled = false;
                itemLove.Enabled = false;
                itemOverall.Enabled = false;

                UIMenuItem itemReset = new UIMenuItem("~r~Reset Relationship", "Reset all progress and story.");
                UIMenuItem itemMarriage = null;
                
                relMenu.AddItem(itemTrust);
                relMenu.AddItem(itemFun);
                relMenu.AddItem(itemLove);
                relMenu.AddItem(itemOverall);
                itemMarriage = new UIMenuItem("~p~Marriage", "Premium Edition is Required for This Feature.");
                relMenu.AddItem(itemMarriage);
                relMenu.AddItem(itemReset);

                // Labels are filled only after the items exist. Before the first unlocked build
                // the fields are null, and the labels method returns early.
                UpdateRelationshipLabels();

                // The reset item does not reset anything here. It only closes all menus and raises
                // waitingForResetConfirm.
                relMenu.OnItemSelect += (sender, item, index) =>
                {
                    if (item == itemReset)
                    {
                        _menuPool.CloseAllMenus();
                        waitingForResetConfirm = true;
                    }
                    else if (itemMarriage != null && item == itemMarriage)
                    {
                        // The marriage item only gives feedback: an error sound, a ticker and a
                        // subtitle. No state changes.
                        GTA.Audio.PlaySoundFrontendAndForget("ERROR", "HUD_FRONTEND_DEFAULT_SOUNDSET", true);
                        GTA.UI.Notification.PostTicker("~p~Upgrade to Premium Edition for this Feature", false, false);
                        GTA.UI.Screen.ShowSubtitle("~y~You are using Standard version.", 5000);
                    }
                };

                // The activity names passed on must match the strings StartActivityRequest checks.
                // "Room Hangout" picks a different invite phrase there. The "More Activities" item
                // has no branch, so selecting it does nothing.
                activitiesMenu.OnItemSelect += (sender, item, index) =>
                {
                    if (item == beachItem) StartActivityRequest("Beach");
                    else if (item == longDriveItem) StartActivityRequest("Long Drive");
                    else if (item == cinemaItem) StartActivityRequest("Cinema");
                    else if (item == roomItem) StartActivityRequest("Room Hangout");
                };
            }

            UIMenu setMenu = _menuPool.AddSubMenu(mainMenu, "Settings", "Configure mod settings.");
            
            UIMenuItem itemHotkey = new UIMenuItem("Menu Open Button", "Change the menu open button. Press to bind.");
            // The right label shows the binding for whichever input method is active.
            if (currentInputMethod == InputMethod.Keyboard) itemHotkey.SetRightLabel(configuredKey.ToString());
            else itemHotkey.SetRightLabel(controllerMenuButton.ToString());
            setMenu.AddItem(itemHotkey);

            // The order of this list must match the Language enum, because the current language is
            // cast to an index here and the chosen index is cast back at the list-change handler.
            List<dynamic> languages = new List<dynamic> { 
                "English", "Urdu/Hindi", "Punjabi", "Italian", "Russian", "Portuguese", "Tamil", "Spanish", "Polish", "Persian", "Arabic", "Chinese", "French", "Marathi", "Indonesian", "Japanese", "Bengali"
            };
            UIMenuListItem itemLang = new UIMenuListItem("Language", languages, (int)currentLanguage, "~h~~p~Upgrade to Premium Edition For Advanced Language Options.");
            setMenu.AddItem(itemLang);

            List<dynamic> inputMethods = new List<dynamic> { "Keyboard", "Controller" };
            // Same index-to-enum rule as the language list: position 0 is Keyboard and position 1
            // is Controller.
            UIMenuListItem itemInputMethod = new UIMenuListItem("Input Method", inputMethods, (int)currentInputMethod, "Choose input method.");
            setMenu.AddItem(itemInputMethod);
            
            UIMenuItem separator = new UIMenuItem("--------------------------------", "");
            // Disabled so the divider cannot be selected.
            separator.Enabled = false;
            setMenu.AddItem(separator);

            UIMenuItem itemOrderMod = new UIMenuItem("~h~~p~ORDER YOUR MOD", "Order your Cutom Mod.");
            setMenu.AddItem(itemOrderMod);

            UIMenuItem itemContactDev = new UIMenuItem("~h~~p~CONTACT DEVELOPER", "Contact Developer of Mod.");
            setMenu.AddItem(itemContactDev);

            setMenu.OnItemSelect += (sender, item, index) =>
            {
                if (item == itemHotkey)
                {
                    // Which binding mode starts depends on the current input method. This handler
                    // only sets the flag, remembers the item and shows a prompt.
                    if (currentInputMethod == InputMethod.Keyboard)
                    {
                        isBindingKey = true;
                        bindingItem = itemHotkey;
                        itemHotkey.SetRightLabel("Press Key...");
                        GTA.UI.Notification.PostTicker("Press any key to set hotkey, or ESC to cancel.", false, false);
                    }
                    else
                    {
                        isBindingController = true;
                        bindingControllerItem = itemHotkey;
                        itemHotkey.SetRightLabel("Press Button...");
                        GTA.UI.Notification.PostTicker("Press any controller button to set, or Keyboard ESC to cancel.", false, false);
                    }
                }
                else if (item == itemOrderMod)
                {
                    // Process.Start with a web address hands it to the shell, which normally opens
                    // the default browser.
                    System.Diagnostics.Process.Start("https://site.example/order.html");
                }
                else if (item == itemContactDev)
                {
                    System.Diagnostics.Process.Start("https://site.example/contact.html");
                }
            };
            
            setMenu.OnListChange += (sender, item, index) =>
            {
                if (item == itemLang)
                {
                    // Settings are saved immediately, without a menu rebuild, so the language
                    // choice persists on the next load.
                    currentLanguage = (Language)index;
                    SaveINI();
                }
                else if (item == itemInputMethod)
                {
                    // Switching the input method refreshes the prompts and the hotkey label
                    // together, so the label never shows a key from the other input method.
                    currentInputMethod = (InputMethod)index;
                    UpdatePromptsForInputMethod();
                    if (currentInputMethod == InputMethod.Keyboard) itemHotkey.SetRightLabel(configuredKey.ToString());
                    else itemHotkey.SetRightLabel(controllerMenuButton.ToString());
                    SaveINI();
                }
            };

            UIMenu premiumMenu = _menuPool.AddSubMenu(mainMenu, "~h~~y~Upgrade to Premium", "View premium edition options.");

            UIMenuItem currentEditionItem = new UIMenuItem("~h~~b~Edition", "You are using the standard edition of the mod.");
            currentEditionItem.SetRightLabel("~g~Standard");
            currentEditionItem.Enabled = false;

            premiumMenu.AddItem(currentEditionItem);

            UIMenuItem upgradePremiumItem = new UIMenuItem("~h~~y~Upgrade to Premium", "Open the premium upgrade website.");
            premiumMenu.AddItem(upgradePremiumItem);

            premiumMenu.OnItemSelect += (sender, item, index) =>
            {
                if (item == upgradePremiumItem)
                {
                    // Opens the upgrade page through the shell, in the same way as the other
                    // links.
                    System.Diagnostics.Process.Start(PremiumUpgradeUrl);
                }
            };

            // Guarded separately so a RefreshIndex failure does not stop the menu. The outer catch
            // swallows any other error, which can leave a partly built menu.
            try {
                mainMenu.RefreshIndex();
            } catch { }
        } catch { }
    }

    private void UpdateRelationshipLabels()
    {
        // These items exist only after an unlocked rebuild. While the menu is locked they are null
        // and nothing is updated.
        if (itemTrust == null || itemFun == null || itemLove == null || itemOverall == null) return;
        // Integer division truncates the average. For example, 50, 40 and 31 sum to 121, and 121 /
        // 3 gives 40.
        int avg = (statTrust + statFun + statLove) / 3;
        itemTrust.SetRightLabel(statTrust.ToString() + "%");
        itemFun.SetRightLabel(statFun.ToString() + "%");
        itemLove.SetRightLabel(statLove.ToString() + "%");
        itemOverall.SetRightLabel(avg.ToString() + "%");
    }

    private void StartMenuNow()
    {
        // Runs only once. Later calls find menuActive already set and do nothing, so the menu is
        // not rebuilt twice.
        if (!menuActive)
        {
            menuActive = true;
            UpdateMenuForState();
            try {
                // The prompt names the binding for the current input method, so it matches what
                // actually opens the menu.
                string keyStr = (currentInputMethod == InputMethod.Keyboard) ? configuredKey.ToString() : controllerMenuButton.ToString();
                GTA.UI.Notification.PostTicker("Menu started. Press " + keyStr + " to open.", false, false);
            } catch {
                GTA.UI.Notification.PostTicker("Menu started.", false, false);
            }
        }
    }

    private void StartActivityRequest(string activityName)
    {
        // Same truncated average as the Overall label. The branches below are checked in order, so
        // the first unfinished mission whose threshold is met wins. With an average of 65 and the
        // first mission not done, the first branch fires even though 65 also clears the second
        // threshold.
        int avg = (statTrust + statFun + statLove) / 3;
        if (!jimmyMissionCompleted && avg >= 30)
        {
            GTA.UI.Notification.PostTicker(GetText("Msg_TraceyNotReplying"), false, false);
            // The state only moves from 0 to 1. Later requests repeat the message without touching
            // the state.
            if (jimmyMissionState == 0) jimmyMissionState = 1;
        }
        else if (!amandaMissionCompleted && avg >= 60)
        {
            GTA.UI.Notification.PostTicker(GetText("Amanda_Msg_1"), false, false);
            // Script.Wait pauses this script between messages, so the three tickers arrive over
            // about five seconds before this method returns.
            GTA.Script.Wait(2000);
            GTA.UI.Notification.PostTicker(GetText("Amanda_Msg_2"), false, false);
            GTA.Script.Wait(3000);
            GTA.UI.Notification.PostTicker(GetText("Amanda_Msg_3"), false, false);
            // The blip and route are set up only on the first trigger. Any existing activity blip
            // is deleted first, so only one activity blip exists at a time.
            if (amandaMissionState == 0)
            {
                amandaMissionState = 1;
                if (activityBlip != null) activityBlip.Delete();
                activityBlip = GTA.World.CreateBlip(amandaTriggerPos);
                activityBlip.Color = GTA.BlipColor.Red;
                activityBlip.Name = "Amanda's Threat";
                activityBlip.ShowRoute = true;
            }
        }
        else if (!michaelMissionCompleted && avg >= 90)
        {
            GTA.UI.Notification.PostTicker(GetText("Michael_Msg_1"), false, false);
            GTA.Script.Wait(2000);
            GTA.UI.Notification.PostTicker(GetText("Michael_Msg_2"), false, false);
            GTA.Script.Wait(3000);
            GTA.UI.Notification.PostTicker(GetText("Michael_Msg_3"), false, false);
            if (michaelMissionState == 0)
            {
                michaelMissionState = 1;
                if (activityBlip != null) activityBlip.Delete();
                // The route blip is placed at the jimmySpawnPos coordinate, and Michael is spawned
                // as soon as the mission opens.
                activityBlip = GTA.World.CreateBlip(jimmySpawnPos);
                activityBlip.Color = GTA.BlipColor.Red;
                activityBlip.Name = "Kill Michael";
                activityBlip.ShowRoute = true;
                SpawnMichaelForMission();
            }
        }
        else if (sneakStage != SneakStage.None)
        {
            GTA.UI.Notification.PostTicker(GetText("Msg_Busy"), false, false);
        }
        else if (activityStage != ActivityStage.None)
        {
            GTA.UI.Notification.PostTicker(GetText("Msg_ActivePlan"), false, false);
        }
        else
        {
            // An ordinary activity starts by waiting for a reply. The demand counter is cleared
            // for the new activity.
            currentActivity = activityName;
            activityStage = ActivityStage.WaitingForReply;
            demandsCompletedCount = 0;
            // The deadline is the current game time plus 5000 to 9999 ms, because the upper bound
            // of Next is exclusive.
            activityTimer = GTA.Game.GameTime + new System.Random().Next(5000, 10000);
            
            string phrase = "";
            if (activityName == "Room Hangout")
            {
                phrase = GetRandomText("Room_Ask");
            }
            else
            {
                // The {ACT} placeholder in the random invite text is replaced with the activity
                // name, for example "Beach".
                phrase = GetRandomText("Activity_Invites").Replace("{ACT}", activityName);
            }
            
            GTA.UI.Notification.PostTicker(GetText("Msg_MessageToTracey") + phrase, false, false);
            // Menus are closed so the player sees the sent message as the activity begins.
            _menuPool.CloseAllMenus();
        }
    }

    private void CreateMissionBlip()
    {
        // The null check stops a second blip from being created if this runs again while the first
        // still exists.
        if (missionBlip == null)
        {
            missionBlip = World.CreateBlip(blipPos);
            // Turning short range off lets the blip appear on the map even far from its position.
            missionBlip.IsShortRange = false;
            missionBlip.Name = "Someone Needs Help";
        }
    }
}
