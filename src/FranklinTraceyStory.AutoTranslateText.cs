/*
 * Looks up a fixed, hand-written translation for a text key so the story's messages, on-screen
 * objectives and dialogue lines can show in one of six languages. AutoTranslateText matches the
 * key against a table of cases, and each case passes six strings to PickLang, which picks one by
 * the requested Language. If the key is not in the table, or the picked text comes back empty, the
 * English text is sent to GenericTranslateText instead. The `english` argument is used only on
 * that fallback path. A key that is found therefore never reaches the generic translator.
 */
using GTA;

public partial class FranklinTraceyStory : Script
{
    /// <summary>
    /// Returns the text for `key` in `lang`. For example, "Msg_Escaped" gets its answer from the
    /// table, while an unknown key such as "Msg_Unknown" falls through to
    /// GenericTranslateText(english, lang). Keys are grouped into messages (Msg_), objectives
    /// (Sub_) and dialogue, but the prefix is only a naming scheme: the switch matches each whole
    /// key as one string.
    /// </summary>
    private string AutoTranslateText(string key, string english, Language lang)
    {
        // An empty string is the "not found" marker. It survives only when no case matches, or
        // when PickLang returns null or empty, and the return line tests for exactly that.
        string result = "";
        // C# string switches compare the exact characters, so "msg_busy" or a key with a trailing
        // space matches nothing. A null key also matches no case and leaves `result` empty, so it
        // goes to the fallback.
        switch (key)
        {

            // Messages
            case "Msg_TraceyNotReplying": result = PickLang(lang, "Tracey 没有回复...", "Tracey ne répond pas...", "Tracey उत्तर देत नाही...", "Tracey tidak membalas...", "トレイシーが返事していない...", "ট্রেসি উত্তর দিচ্ছে না..."); break;
            // Every case follows one pattern: six literals in a fixed column order of Chinese,
            // French, a Devanagari-script language, Indonesian, Japanese and Bengali, handed to
            // PickLang with `lang`. A new key or a change to an existing one must keep that order
            // in all six columns, or the text will show up under the wrong language.
            case "Msg_Busy": result = PickLang(lang, "你正忙着处理 Tracey 的请求!", "Tu es occupé avec une demande de Tracey !", "तू Tracey च्या विनंतीत व्यस्त आहेस!", "Kamu sedang sibuk dengan permintaan Tracey!", "Tracey の頼みで忙しい!", "তুমি Tracey-র অনুরোধ নিয়ে ব্যস্ত!"); break;
            case "Msg_ActivePlan": result = PickLang(lang, "你已经有一个正在进行的计划!", "Tu as déjà un plan en cours !", "तुझ्याकडे आधीच एक सक्रिय प्लॅन आहे!", "Kamu sudah punya rencana aktif!", "すでに進行中の予定がある!", "তোমার আগে থেকেই একটি সক্রিয় পরিকল্পনা আছে!"); break;
            // This prefix and the next one end with a trailing space (French also adds a space
            // before the colon), so text joined straight after them is spaced. Trimming these
            // literals would make the prefix and the message run together.
            case "Msg_MessageToTracey": result = PickLang(lang, "给 Tracey 的消息: ", "Message à Tracey : ", "Tracey ला संदेश: ", "Pesan untuk Tracey: ", "Tracey へのメッセージ: ", "Tracey-কে বার্তা: "); break;
            case "Msg_MessageFromTracey": result = PickLang(lang, "来自 Tracey 的消息: ", "Message de Tracey : ", "Tracey कडून संदेश: ", "Pesan dari Tracey: ", "Tracey からのメッセージ: ", "Tracey থেকে বার্তা: "); break;
            // The ~y~, ~r~ and ~w~ pairs are the game's inline colour tokens. Each translation
            // keeps the same tokens around the Y and N key names, so only the words between them
            // change. Here ~w~ resets the colour after each key name.
            case "Msg_PressYorN": result = PickLang(lang, "按 ~y~Y~w~ 接受，按 ~r~N~w~ 拒绝", "Appuie sur ~y~Y~w~ pour accepter ou ~r~N~w~ pour refuser", "स्वीकारण्यासाठी ~y~Y~w~ किंवा नाकारण्यासाठी ~r~N~w~ दाबा", "Tekan ~y~Y~w~ untuk menerima atau ~r~N~w~ untuk menolak", "~y~Y~w~ で承諾、~r~N~w~ で拒否", "গ্রহণ করতে ~y~Y~w~ বা প্রত্যাখ্যান করতে ~r~N~w~ চাপো"); break;
            case "Msg_MissionFailedDied": result = PickLang(lang, "任务失败: 你死了。", "Mission échouée : tu es mort.", "मिशन अपयशी: तू मेलास.", "Misi gagal: kamu mati.", "ミッション失敗: 死亡した。", "মিশন ব্যর্থ: তুমি মারা গেছ।"); break;
            // Unlike Msg_MissionFailedDied above, every column here names both outcomes, dying or
            // being arrested. The two keys are separate entries and do not share text.
            case "Msg_MissionFailedBusted": result = PickLang(lang, "任务失败: 你死了或被抓了。", "Mission échouée : tu es mort ou arrêté.", "मिशन अपयशी: तू मेलास किंवा पकडला गेलास.", "Misi gagal: kamu mati atau tertangkap.", "ミッション失敗: 死亡または逮捕された。", "মিশন ব্যর্থ: তুমি মারা গেছ বা ধরা পড়েছ।"); break;
            case "Msg_TraceyInjured": result = PickLang(lang, "Tracey 受伤了。", "Tracey est blessée.", "Tracey जखमी झाली आहे.", "Tracey terluka.", "Tracey が負傷した。", "Tracey আহত হয়েছে।"); break;
            // The amount -$100 is written into all six literals rather than filled in, so changing
            // the charged sum means editing every column of this case.
            case "Msg_HospitalBill": result = PickLang(lang, "医院账单: -$100", "Facture d'hôpital : -$100", "हॉस्पिटल बिल: -$100", "Tagihan rumah sakit: -$100", "病院代: -$100", "হাসপাতালের বিল: -$100"); break;
            case "Msg_StayStealth": result = PickLang(lang, "~r~保持潜行!", "~r~Reste discret !", "~r~लपून राहा!", "~r~Tetap sembunyi!", "~r~隠密状態を保て!", "~r~লুকিয়ে থাকো!"); break;
            // The single placeholder {0} appears three times, once per stat line. If this is
            // passed to string.Format with one argument, all three lines get the same number; for
            // example, an argument of 5 gives +5, +5 and +5. Each translation keeps its \n breaks
            // so the three stats stay on separate lines.
            case "Msg_SneakSuccess": result = PickLang(lang, "成功偷偷溜出。\n信任 +{0}\n乐趣 +{0}\n爱 +{0}", "Sortie discrète réussie.\nConfiance +{0}\nAmusement +{0}\nAmour +{0}", "यशस्वीपणे चोरून बाहेर पडलास.\nविश्वास +{0}\nमजा +{0}\nप्रेम +{0}", "Berhasil menyelinap keluar.\nKepercayaan +{0}\nKesenangan +{0}\nCinta +{0}", "こっそり脱出成功。\n信頼 +{0}\n楽しさ +{0}\n愛 +{0}", "সফলভাবে চুপিচুপি বেরিয়েছ।\nবিশ্বাস +{0}\nমজা +{0}\nভালোবাসা +{0}"); break;
            case "Msg_Escaped": result = PickLang(lang, "已逃脱。", "Échappé.", "सुटलास.", "Lolos.", "脱出した。", "পালিয়েছ।"); break;

            // Subtitles
            case "Sub_FollowJimmy": result = PickLang(lang, "~y~跟着 Jimmy", "~y~Suis Jimmy", "~y~Jimmy चा पाठलाग कर", "~y~Ikuti Jimmy", "~y~Jimmy を追え", "~y~Jimmy-কে অনুসরণ কর"); break;
            // Sub_LeaveCar and Sub_LeaveVehicle are separate keys with their own wording. The
            // French and Indonesian columns of the second one are written in capitals, so the two
            // keys do not display the same way.
            case "Sub_LeaveCar": result = PickLang(lang, "~y~离开你的车", "~y~Sors de ta voiture", "~y~गाडीतून उतर", "~y~Keluar dari mobilmu", "~y~車から降りろ", "~y~গাড়ি থেকে নামো"); break;
            case "Sub_LeaveVehicle": result = PickLang(lang, "~y~离开你的载具", "~y~QUITTE TON VÉHICULE", "~y~तुझे वाहन सोड", "~y~TINGGALKAN KENDARAANMU", "~y~乗り物から降りろ", "~y~তোমার যানবাহন ছাড়ো"); break;
            // The colour tokens follow the objective type in this group. ~r~ opens the kill, chase
            // and house-stealth orders, ~g~ opens the confirmed-death lines, and ~y~ opens
            // movement and vehicle steps. The token comes first in every column so it colours the
            // whole line.
            case "Sub_KillGuards": result = PickLang(lang, "~r~干掉所有守卫", "~r~Tue tous les gardes", "~r~सगळ्या गार्ड्सना मार", "~r~Bunuh semua penjaga", "~r~警備員を全員倒せ", "~r~সব গার্ডকে মেরে ফেলো"); break;
            case "Sub_Breach": result = PickLang(lang, "~y~突破外围", "~y~Franchis le périmètre", "~y~परिघ तोडून आत जा", "~y~Tembus perimeter", "~y~包囲を突破しろ", "~y~সীমা ভেদ করো"); break;
            case "Sub_KillJimmy": result = PickLang(lang, "~r~干掉 Jimmy", "~r~Tue Jimmy", "~r~Jimmy ला मार", "~r~Bunuh Jimmy", "~r~Jimmy を倒せ", "~r~Jimmy-কে মেরে ফেলো"); break;
            // The French column agrees in gender with the subject (mort here, morte for Amanda
            // below), so entries that look alike in English cannot simply be copied from one key
            // to another.
            case "Sub_JimmyDead": result = PickLang(lang, "~g~Jimmy 死了", "~g~Jimmy est mort", "~g~Jimmy मेला आहे", "~g~Jimmy mati", "~g~Jimmy は死んだ", "~g~Jimmy মারা গেছে"); break;
            // This line, Sub_SitJetSki and Sub_GoWalk have no leading colour token in any column,
            // so they show in whatever colour the display uses by default.
            case "Sub_BringHospital": result = PickLang(lang, "把 Tracey 带到医院", "Emmène Tracey à l'hôpital", "Tracey ला हॉस्पिटलमध्ये घेऊन जा", "Bawa Tracey ke rumah sakit", "Tracey を病院へ連れて行け", "Tracey-কে হাসপাতালে নিয়ে যাও"); break;
            case "Sub_ParkVehicle": result = PickLang(lang, "~y~停好你的载具", "~y~Gare ton véhicule", "~y~तुझे वाहन पार्क कर", "~y~Parkir kendaraanmu", "~y~乗り物を停めろ", "~y~তোমার যান পার্ক করো"); break;
            // The colour switches partway through the line. ~y~ covers the instruction and ~b~
            // covers the destination to the end, with no reset token. Each translation moves ~b~
            // to wherever the word for home falls in that language.
            case "Sub_TakeTraceyHome": result = PickLang(lang, "~y~把 Tracey 带~b~回家", "~y~Ramène Tracey ~b~chez elle", "~y~Tracey ला ~b~घरी घेऊन जा", "~y~Antar Tracey ~b~pulang", "~y~Tracey を~b~家へ連れて行け", "~y~Tracey-কে ~b~বাড়ি নিয়ে যাও"); break;
            case "Sub_KillAmanda": result = PickLang(lang, "~r~干掉 Amanda", "~r~Tue Amanda", "~r~Amanda ला मार", "~r~Bunuh Amanda", "~r~Amanda を倒せ", "~r~Amanda-কে মেরে ফেলো"); break;
            case "Sub_AmandaDead": result = PickLang(lang, "~g~Amanda 死了", "~g~Amanda est morte", "~g~Amanda मेली आहे", "~g~Amanda mati", "~g~Amanda は死んだ", "~g~Amanda মারা গেছে"); break;
            case "Sub_KillMichael": result = PickLang(lang, "~r~干掉 Michael", "~r~Tue Michael", "~r~Michael ला मार", "~r~Bunuh Michael", "~r~Michael を倒せ", "~r~Michael-কে মেরে ফেলো"); break;
            case "Sub_MichaelDead": result = PickLang(lang, "~g~Michael 死了", "~g~Michael est mort", "~g~Michael मेला आहे", "~g~Michael mati", "~g~Michael は死んだ", "~g~Michael মারা গেছে"); break;
            // ~p~ is used only on this objective in the table, which sets it apart from the red,
            // yellow and green ones.
            case "Sub_GoToTracey": result = PickLang(lang, "~p~去找 Tracey", "~p~Va voir Tracey", "~p~Tracey कडे जा", "~p~Pergi ke Tracey", "~p~Tracey の所へ行け", "~p~Tracey-র কাছে যাও"); break;
            case "Sub_FollowAttackMichael": result = PickLang(lang, "~r~追上并攻击 Michael", "~r~Suis et attaque Michael", "~r~Michael चा पाठलाग करून हल्ला कर", "~r~Ikuti dan serang Michael", "~r~Michael を追って攻撃しろ", "~r~Michael-কে অনুসরণ করে আক্রমণ করো"); break;
            case "Sub_SneakHouse": result = PickLang(lang, "~r~潜入房子", "~r~Entre discrètement dans la maison", "~r~घरात चोरून शिर", "~r~Menyelinap ke rumah", "~r~家に忍び込め", "~r~বাড়িতে চুপিচুপি ঢোকো"); break;
            case "Sub_SneakRoom": result = PickLang(lang, "~y~潜入 Tracey 的房间", "~y~Entre discrètement dans la chambre de Tracey", "~y~Tracey च्या रूममध्ये चोरून जा", "~y~Menyelinap ke kamar Tracey", "~y~Tracey の部屋に忍び込め", "~y~Tracey-র ঘরে চুপিচুপি ঢোকো"); break;
            case "Sub_SneakOut": result = PickLang(lang, "~r~偷偷离开房子", "~r~Sors discrètement de la maison", "~r~घरातून चोरून बाहेर पड", "~r~Menyelinap keluar dari rumah", "~r~家からこっそり出ろ", "~r~বাড়ি থেকে চুপিচুপি বের হও"); break;
            case "Sub_EscapeHouse": result = PickLang(lang, "~r~逃离房子", "~r~Échappe-toi de la maison", "~r~घरातून पळ", "~r~Kabur dari rumah", "~r~家から逃げろ", "~r~বাড়ি থেকে পালাও"); break;
            case "Sub_LeaveHouse": result = PickLang(lang, "~r~离开房子", "~r~Quitte la maison", "~r~घर सोड", "~r~Tinggalkan rumah", "~r~家を出ろ", "~r~বাড়ি ছাড়ো"); break;
            case "Sub_Wait": result = PickLang(lang, "~y~等待...", "~y~Attends...", "~y~थांब...", "~y~Tunggu...", "~y~待て...", "~y~অপেক্ষা করো..."); break;
            case "Sub_SitJetSki": result = PickLang(lang, "坐上水上摩托", "Monte sur le jet-ski", "जेट स्कीवर बस", "Naik Jet Ski", "ジェットスキーに乗れ", "জেট স্কিতে বসো"); break;
            case "Sub_GoWalk": result = PickLang(lang, "和 Tracey 去散步", "Va marcher avec Tracey", "Tracey सोबत फिरायला जा", "Jalan-jalan dengan Tracey", "Tracey と散歩しろ", "Tracey-র সঙ্গে হাঁটতে যাও"); break;
            case "Sub_GetInVehicle": result = PickLang(lang, "~y~进入载具", "~y~Monte dans un véhicule", "~y~वाहनात बस", "~y~Masuk ke kendaraan", "~y~乗り物に乗れ", "~y~যানে ওঠো"); break;

            // Dialog
            case "Intro_Tracey_1": result = PickLang(lang, "Tracey: 呃... 哇。真是我的运气!", "Tracey : Pff... Waouh. Quelle chance !", "Tracey: उफ... वा. माझं नशीब!", "Tracey: Ugh... Wah. Nasibku!", "Tracey: うわ... すごい。私って運がいいのね!", "Tracey: উফ... বাহ। আমার ভাগ্য!"); break;
            // Dialogue keys are named scene, speaker and index. The numbers count separately for
            // each speaker within a scene: Intro_Tracey runs 1 to 4 and Intro_Franklin runs 1 to
            // 2, interleaved. Every column keeps the speaker prefix in Latin letters, so names
            // read the same in all scripts.
            case "Intro_Tracey_2": result = PickLang(lang, "Tracey: 等等... Franklin? 没想到你会在这。", "Tracey : Attends... Franklin ? Je ne pensais pas te voir ici.", "Tracey: थांब... Franklin? तू इथे असशील असं वाटलं नव्हतं.", "Tracey: Tunggu... Franklin? Aku tidak menyangka kamu di sini.", "Tracey: 待って... Franklin？ここにいるとは思わなかった。", "Tracey: দাঁড়াও... Franklin? তোমাকে এখানে আশা করিনি।"); break;
            case "Intro_Franklin_1": result = PickLang(lang, "Franklin: 看起来你需要帮忙。", "Franklin : On dirait que tu as besoin d'aide.", "Franklin: तुला मदतीची गरज दिसतेय.", "Franklin: Sepertinya kamu butuh bantuan.", "Franklin: 助けが必要みたいだな。", "Franklin: মনে হচ্ছে তোমার সাহায্য দরকার।"); break;
            case "Intro_Tracey_3": result = PickLang(lang, "Tracey: 是啊... 也许。幸好是你。", "Tracey : Oui... peut-être. Heureusement que c'est toi.", "Tracey: हो... कदाचित. बरं झालं तू आहेस.", "Tracey: Ya... mungkin. Untung itu kamu.", "Tracey: うん... たぶん。あなたでよかった。", "Tracey: হ্যাঁ... হয়তো। ভালো হয়েছে তুমি এসেছ।"); break;
            case "Intro_Franklin_2": result = PickLang(lang, "Franklin: 来吧，我送你回家。", "Franklin : Allez, je te ramène chez toi.", "Franklin: चल, मी तुला घरी सोडतो.", "Franklin: Ayo, aku antar kamu pulang.", "Franklin: 行こう、家まで送る。", "Franklin: চলো, আমি তোমাকে বাড়ি পৌঁছে দিই।"); break;
            case "Intro_Tracey_4": result = PickLang(lang, "Tracey: 非常谢谢你，Franklin。", "Tracey : Merci beaucoup, Franklin.", "Tracey: खूप धन्यवाद, Franklin.", "Tracey: Terima kasih banyak, Franklin.", "Tracey: 本当にありがとう、Franklin。", "Tracey: অনেক ধন্যবাদ, Franklin।"); break;

            // The Home_ lines close the first scene. The speaker prefix is part of each translated
            // string, so callers show these lines as they are, without adding a name.
            case "Home_Tracey_1": result = PickLang(lang, "Tracey: 谢谢... 真的。我想再见你。", "Tracey : Merci... vraiment. J'aimerais te revoir.", "Tracey: धन्यवाद... खरंच. मला तुला पुन्हा भेटायचं आहे.", "Tracey: Terima kasih... sungguh. Aku ingin bertemu kamu lagi.", "Tracey: ありがとう... 本当に。また会いたい。", "Tracey: ধন্যবাদ... সত্যি। আমি তোমার সঙ্গে আবার দেখা করতে চাই।"); break;
            case "Home_Franklin_1": result = PickLang(lang, "Franklin: 随时。给我打电话就行。", "Franklin : Quand tu veux. Appelle-moi.", "Franklin: कधीही. फक्त कॉल कर.", "Franklin: Kapan saja. Telepon aku saja.", "Franklin: いつでも。電話してくれ。", "Franklin: যেকোনো সময়। শুধু ফোন করো।"); break;
            case "Home_Tracey_2": result = PickLang(lang, "Tracey: 当然。", "Tracey : Bien sûr.", "Tracey: नक्की.", "Tracey: Tentu.", "Tracey: もちろん。", "Tracey: অবশ্যই।"); break;
            // This is narration, not speech, so it has no speaker prefix, unlike the lines around
            // it.
            case "Home_Tracey_Left": result = PickLang(lang, "Tracey 离开了。", "Tracey est partie.", "Tracey निघून गेली.", "Tracey pergi.", "Tracey は去った。", "Tracey চলে গেছে।"); break;

            // The Jimmy_Rescue keys use one index across both speakers, 1 through 7, alternating
            // between Tracey and Franklin. A line added in the middle would need the later keys
            // renumbered, and the callers that use them updated too.
            case "Jimmy_Rescue_1": result = PickLang(lang, "Tracey: Franklin? 是你吗?", "Tracey : Franklin ? C'est toi ?", "Tracey: Franklin? तू आहेस का?", "Tracey: Franklin? Itu kamu?", "Tracey: Franklin？あなたなの？", "Tracey: Franklin? তুমি?"); break;
            case "Jimmy_Rescue_2": result = PickLang(lang, "Franklin: 是我。你现在安全了。", "Franklin : Oui, c'est moi. Tu es en sécurité maintenant.", "Franklin: हो, मीच. आता तू सुरक्षित आहेस.", "Franklin: Ya, ini aku. Kamu aman sekarang.", "Franklin: ああ、俺だ。もう安全だ。", "Franklin: হ্যাঁ, আমি। এখন তুমি নিরাপদ।"); break;
            case "Jimmy_Rescue_3": result = PickLang(lang, "Tracey: Jimmy... 他疯了! 他发现我们的事了!", "Tracey : Jimmy... il est devenu fou ! Il a découvert pour nous !", "Tracey: Jimmy... तो वेडा झाला! त्याला आपल्याबद्दल कळलं!", "Tracey: Jimmy... dia gila! Dia tahu tentang kita!", "Tracey: Jimmy... 狂ってた！私たちのことを知ったの！", "Tracey: Jimmy... সে পাগল হয়ে গেছে! আমাদের কথা জেনে গেছে!"); break;
            case "Jimmy_Rescue_4": result = PickLang(lang, "Franklin: 我知道。我处理了。他现在不会再烦你。", "Franklin : Je sais. Je m'en suis occupé. Il ne t'embêtera plus.", "Franklin: मला माहित आहे. मी सांभाळलं. तो आता तुला त्रास देणार नाही.", "Franklin: Aku tahu. Sudah kuurus. Dia tidak akan mengganggumu lagi.", "Franklin: 分かってる。片付けた。もう君を困らせない。", "Franklin: আমি জানি। আমি সামলে নিয়েছি। সে আর তোমাকে বিরক্ত করবে না।"); break;
            case "Jimmy_Rescue_5": result = PickLang(lang, "Tracey: 我很害怕... 以为自己会死。", "Tracey : J'avais peur... je pensais mourir.", "Tracey: मला खूप भीती वाटली... मी मरणार असं वाटलं.", "Tracey: Aku takut... kupikir aku akan mati.", "Tracey: 怖かった... 死ぬかと思った。", "Tracey: আমি ভয় পেয়েছিলাম... ভেবেছিলাম মরে যাব।"); break;
            case "Jimmy_Rescue_6": result = PickLang(lang, "Franklin: 结束了。我们去看医生。", "Franklin : C'est fini. Allons voir un médecin.", "Franklin: संपलं. डॉक्टरकडे जाऊया.", "Franklin: Sudah selesai. Ayo ke dokter.", "Franklin: 終わった。医者に行こう。", "Franklin: সব শেষ। চল ডাক্তারের কাছে যাই।"); break;
            case "Jimmy_Rescue_7": result = PickLang(lang, "Tracey: 拜托，带我离开这里。", "Tracey : Fais-moi juste sortir d'ici, s'il te plaît.", "Tracey: कृपया मला इथून बाहेर काढ.", "Tracey: Tolong keluarkan aku dari sini.", "Tracey: お願い、ここから出して。", "Tracey: দয়া করে আমাকে এখান থেকে বের করো।"); break;
            // Jimmy_Home lines are both spoken by Tracey and keep the same prefix format as the
            // rescue lines.
            case "Jimmy_Home_1": result = PickLang(lang, "Tracey: 谢谢你救了我，Franklin。", "Tracey : Merci de m'avoir sauvée, Franklin.", "Tracey: मला वाचवल्याबद्दल धन्यवाद, Franklin.", "Tracey: Terima kasih sudah menyelamatkanku, Franklin.", "Tracey: 助けてくれてありがとう、Franklin。", "Tracey: আমাকে বাঁচানোর জন্য ধন্যবাদ, Franklin।"); break;
            case "Jimmy_Home_2": result = PickLang(lang, "Tracey: 真不敢相信我哥哥会这么做。", "Tracey : Je n'arrive pas à croire que mon frère ait fait ça.", "Tracey: माझ्या भावाने हे केलं यावर विश्वास बसत नाही.", "Tracey: Aku tidak percaya kakakku melakukan ini.", "Tracey: 兄がこんなことをするなんて信じられない。", "Tracey: বিশ্বাস করতে পারছি না আমার ভাই এটা করেছে।"); break;

            // This string already contains the "message from Tracey" wording in each language. It
            // does not rely on Msg_MessageFromTracey, so joining the two would repeat the prefix.
            case "Amanda_Msg_1": result = PickLang(lang, "来自 Tracey 的消息: Franklin。我是 Amanda。", "Message de Tracey : Franklin. C'est Amanda.", "Tracey कडून संदेश: Franklin. मी Amanda आहे.", "Pesan dari Tracey: Franklin. Ini Amanda.", "Tracey からのメッセージ: Franklin。Amanda よ。", "Tracey থেকে বার্তা: Franklin. আমি Amanda।"); break;
            case "Amanda_Msg_2": result = PickLang(lang, "Amanda: 我知道你对 Jimmy 做了什么。你在毁我女儿。", "Amanda : Je sais ce que tu as fait à Jimmy. Tu détruis ma fille.", "Amanda: तू Jimmy सोबत काय केलंस ते मला माहित आहे. तू माझ्या मुलीचं आयुष्य खराब करतोयस.", "Amanda: Aku tahu apa yang kamu lakukan pada Jimmy. Kamu merusak putriku.", "Amanda: Jimmy に何をしたか知ってる。娘をダメにしているわ。", "Amanda: তুমি Jimmy-র সঙ্গে কী করেছ আমি জানি। তুমি আমার মেয়েকে নষ্ট করছ।"); break;
            // The place name Murrieta Heights stays in Latin letters in every column, including
            // the Chinese, Japanese, Devanagari and Bengali ones. The Bengali column adds a case
            // ending to it with a hyphen.
            case "Amanda_Msg_3": result = PickLang(lang, "Amanda: 如果你想看到她活着，就来 Murrieta Heights。一个人来。", "Amanda : Si tu veux la revoir vivante, viens à Murrieta Heights. Viens seul.", "Amanda: तिला जिवंत पाहायचं असेल तर Murrieta Heights ला ये. एकटाच ये.", "Amanda: Kalau ingin melihatnya hidup, datang ke Murrieta Heights. Datang sendiri.", "Amanda: 彼女を生きて見たいなら Murrieta Heights に来なさい。一人で。", "Amanda: তাকে বেঁচে দেখতে চাইলে Murrieta Heights-এ এসো। একা এসো।"); break;
            // A single-line key with no index, unlike the numbered Amanda_Rescue and Amanda_Home
            // sets that follow.
            case "Amanda_Fight_Start": result = PickLang(lang, "Amanda: 你毁了我的家庭!", "Amanda : Tu as détruit ma famille !", "Amanda: तू माझं कुटुंब उद्ध्वस्त केलंस!", "Amanda: Kamu menghancurkan keluargaku!", "Amanda: 私の家族を壊したわね!", "Amanda: তুমি আমার পরিবার ধ্বংস করেছ!"); break;
            case "Amanda_Rescue_1": result = PickLang(lang, "Tracey: 妈妈... 她想杀我?", "Tracey : Maman... elle a essayé de me tuer ?", "Tracey: आई... तिने मला मारायचा प्रयत्न केला?", "Tracey: Ibu... dia mencoba membunuhku?", "Tracey: ママ... 私を殺そうとしたの？", "Tracey: মা... সে আমাকে মারতে চেয়েছিল?"); break;
            case "Amanda_Rescue_2": result = PickLang(lang, "Franklin: 她疯了，Tracey。没有别的选择。", "Franklin : Elle est devenue folle, Tracey. Il n'y avait pas le choix.", "Franklin: ती वेडी झाली होती, Tracey. दुसरा पर्याय नव्हता.", "Franklin: Dia sudah gila, Tracey. Tidak ada pilihan.", "Franklin: 彼女は狂ってた、Tracey。他に選択肢はなかった。", "Franklin: সে পাগল হয়ে গিয়েছিল, Tracey। আর কোনো উপায় ছিল না।"); break;
            case "Amanda_Rescue_3": result = PickLang(lang, "Tracey: 不敢相信... 我自己的母亲。", "Tracey : Je n'arrive pas à y croire... ma propre mère.", "Tracey: विश्वास बसत नाही... माझी स्वतःची आई.", "Tracey: Tidak percaya... ibuku sendiri.", "Tracey: 信じられない... 自分の母親が。", "Tracey: বিশ্বাস করতে পারছি না... আমার নিজের মা।"); break;
            case "Amanda_Rescue_4": result = PickLang(lang, "Franklin: 我们去给你处理伤口。", "Franklin : On va te soigner.", "Franklin: चल, तुझ्यावर उपचार करूया.", "Franklin: Ayo kita rawat lukamu.", "Franklin: 手当てしよう。", "Franklin: চল তোমার চিকিৎসা করি।"); break;
            case "Amanda_Home_1": result = PickLang(lang, "Tracey: Franklin，我在这里很害怕。", "Tracey : J'ai peur ici, Franklin.", "Tracey: Franklin, मला इथे भीती वाटते.", "Tracey: Aku takut di sini, Franklin.", "Tracey: ここは怖い、Franklin。", "Tracey: Franklin, এখানে আমার ভয় লাগছে।"); break;
            case "Amanda_Home_2": result = PickLang(lang, "Franklin: 我保证你会安全。", "Franklin : Je te promets que tu seras en sécurité.", "Franklin: मी वचन देतो, तू सुरक्षित राहशील.", "Franklin: Aku janji kamu akan aman.", "Franklin: 君は安全だ、約束する。", "Franklin: আমি কথা দিচ্ছি তুমি নিরাপদ থাকবে।"); break;

            case "Michael_Msg_1": result = PickLang(lang, "来自 Tracey 的消息: Franklin! 救命!", "Message de Tracey : Franklin ! À l'aide !", "Tracey कडून संदेश: Franklin! मदत!", "Pesan dari Tracey: Franklin! Tolong!", "Tracey からのメッセージ: Franklin！助けて！", "Tracey থেকে বার্তা: Franklin! বাঁচাও!"); break;
            case "Michael_Msg_2": result = PickLang(lang, "Tracey: 他发现了! 他疯了! 他想杀我。我被困住了!", "Tracey : Il a découvert ! Il est fou ! Il essaie de me tuer. Je suis coincée !", "Tracey: त्याला कळलं! तो वेडा झालाय! तो मला मारण्याचा प्रयत्न करतोय. मी अडकलेय!", "Tracey: Dia tahu! Dia gila! Dia mencoba membunuhku. Aku terjebak!", "Tracey: バレた！彼は狂ってる！私を殺そうとしてる。閉じ込められた！", "Tracey: সে জেনে গেছে! সে পাগল! আমাকে মারতে চাইছে। আমি আটকা পড়েছি!"); break;
            case "Michael_Msg_3": result = PickLang(lang, "Tracey: 他要去谈生意。杀了他! 回家来!", "Tracey : Il part pour une affaire. Tue-le ! Viens à la maison !", "Tracey: तो बिझनेस डीलसाठी जातोय. त्याला मार! घरी ये!", "Tracey: Dia pergi untuk urusan bisnis. Bunuh dia! Pulanglah!", "Tracey: 彼は取引に行く。殺して！家に来て！", "Tracey: সে একটা ব্যবসার ডিলে যাচ্ছে। তাকে মেরে ফেলো! বাড়ি এসো!"); break;
            // Michael_Chase runs 1 to 5 with a single index, four Michael lines and then one
            // Franklin line. Michael_Crash below is a separate key outside that numbering.
            case "Michael_Chase_1": result = PickLang(lang, "Michael: 搞什么，Franklin!", "Michael : C'est quoi ce bordel, Franklin !", "Michael: काय चाललंय, Franklin!", "Michael: Apa-apaan, Franklin!", "Michael: 何だよ、Franklin！", "Michael: এটা কী, Franklin!"); break;
            case "Michael_Chase_2": result = PickLang(lang, "Michael: 混蛋! 你和我女儿有一腿!", "Michael : Enfoiré ! Tu as eu une liaison avec ma fille !", "Michael: हरामखोर! तुझं माझ्या मुलीसोबत अफेअर होतं!", "Michael: Bajingan! Kamu punya hubungan dengan putriku!", "Michael: クソ野郎！俺の娘と関係を持ったな！", "Michael: হারামজাদা! তুমি আমার মেয়ের সঙ্গে সম্পর্ক করেছ!"); break;
            case "Michael_Chase_3": result = PickLang(lang, "Michael: 你杀了我儿子!", "Michael : Tu as tué mon fils !", "Michael: तू माझ्या मुलाला मारलंस!", "Michael: Kamu membunuh anakku!", "Michael: 俺の息子を殺したな！", "Michael: তুমি আমার ছেলেকে মেরেছ!"); break;
            case "Michael_Chase_4": result = PickLang(lang, "Michael: 你杀了我老婆!", "Michael : Tu as tué ma femme !", "Michael: तू माझ्या बायकोला मारलंस!", "Michael: Kamu membunuh istriku!", "Michael: 俺の妻を殺したな！", "Michael: তুমি আমার স্ত্রীকে মেরেছ!"); break;
            case "Michael_Chase_5": result = PickLang(lang, "Franklin: 现在轮到你了!", "Franklin : Maintenant c'est ton tour !", "Franklin: आता तुझी पाळी!", "Franklin: Sekarang giliranmu!", "Franklin: 今度はお前の番だ！", "Franklin: এবার তোমার পালা!"); break;
            case "Michael_Crash": result = PickLang(lang, "Michael: 该死! 这还没完!", "Michael : Merde ! Ce n'est pas fini !", "Michael: धत्त! हे अजून संपलेलं नाही!", "Michael: Sial! Ini belum selesai!", "Michael: クソ！まだ終わってない！", "Michael: ধুর! এটা এখনো শেষ হয়নি!"); break;
            // Michael_Rescue alternates Tracey and Franklin from 1 to 4. Michael_Home has a single
            // line.
            case "Michael_Rescue_1": result = PickLang(lang, "Tracey: 他走了... 对吧?", "Tracey : Il est parti... hein ?", "Tracey: तो गेला... बरोबर?", "Tracey: Dia sudah pergi... kan?", "Tracey: 彼は行った...よね？", "Tracey: সে চলে গেছে... তাই তো?"); break;
            case "Michael_Rescue_2": result = PickLang(lang, "Franklin: 必须这么做，Tracey。", "Franklin : Il fallait le faire, Tracey.", "Franklin: ते करावंच लागलं, Tracey.", "Franklin: Itu harus dilakukan, Tracey.", "Franklin: やるしかなかった、Tracey。", "Franklin: এটা করতেই হতো, Tracey।"); break;
            case "Michael_Rescue_3": result = PickLang(lang, "Tracey: 我现在完全一个人了。", "Tracey : Je suis toute seule maintenant.", "Tracey: आता मी पूर्णपणे एकटी आहे.", "Tracey: Sekarang aku benar-benar sendirian.", "Tracey: もう私ひとりぼっち。", "Tracey: এখন আমি একদম একা।"); break;
            case "Michael_Rescue_4": result = PickLang(lang, "Franklin: 你不会孤单太久。我保证。", "Franklin : Tu ne resteras pas seule longtemps. Promis.", "Franklin: तू फार काळ एकटी राहणार नाहीस. वचन.", "Franklin: Kamu tidak akan lama sendirian. Janji.", "Franklin: 長く一人にはさせない。約束だ。", "Franklin: তুমি বেশি দিন একা থাকবে না। কথা দিলাম।"); break;
            case "Michael_Home_1": result = PickLang(lang, "Tracey: 没有你我真不知道怎么办。", "Tracey : Je ne sais pas ce que je ferais sans toi.", "Tracey: तुझ्याशिवाय मी काय केलं असतं माहित नाही.", "Tracey: Aku tidak tahu harus apa tanpamu.", "Tracey: あなたがいなかったらどうしてたか分からない。", "Tracey: তোমাকে ছাড়া আমি কী করতাম জানি না।"); break;

            // Sneak_Accept and Sneak_Reject are Tracey's two spoken replies. Sneak_Caught below is
            // narration without a speaker prefix.
            case "Sneak_Accept": result = PickLang(lang, "Tracey: 快点!", "Tracey : Dépêche-toi !", "Tracey: लवकर कर!", "Tracey: Cepat!", "Tracey: 急いで！", "Tracey: তাড়াতাড়ি করো!"); break;
            case "Sneak_Reject": result = PickLang(lang, "Tracey: 好吧。随便。", "Tracey : Bon. Comme tu veux.", "Tracey: ठीक आहे. काहीही.", "Tracey: Baiklah. Terserah.", "Tracey: いいわ。好きにして。", "Tracey: ঠিক আছে। যা খুশি।"); break;
            case "Sneak_Caught": result = PickLang(lang, "Michael 看见你了!", "Michael t'a vu !", "Michael ने तुला पाहिलं!", "Michael melihatmu!", "Michael に見られた！", "Michael তোমাকে দেখে ফেলেছে!"); break;
            // The Activity_ pair are Franklin's replies. They mirror the Sneak_ pair but are
            // separate keys with separate text.
            case "Activity_Accept": result = PickLang(lang, "Franklin: 好，我来了。", "Franklin : D'accord, j'arrive.", "Franklin: ठीक आहे, मी येतो.", "Franklin: Oke, aku datang.", "Franklin: 分かった、行くよ。", "Franklin: ঠিক আছে, আমি আসছি।"); break;
            case "Activity_Reject": result = PickLang(lang, "Franklin: 现在不行。", "Franklin : Pas maintenant.", "Franklin: आत्ता नाही.", "Franklin: Tidak sekarang.", "Franklin: 今は無理だ。", "Franklin: এখন নয়।"); break;
            case "LongDrive_Start": result = PickLang(lang, "Tracey: 我们就开一会儿车吧。", "Tracey : Roulons juste un peu.", "Tracey: थोडं ड्राइव्ह करूया.", "Tracey: Ayo berkendara sebentar saja.", "Tracey: 少しドライブしよう。", "Tracey: একটু ড্রাইভ করি।"); break;
            // No speaker prefix here or on JetSki_Start, unlike Ride_Fun between them, which is a
            // spoken Tracey line.
            case "Ride_After": result = PickLang(lang, "游玩结束后!", "Après la sortie !", "राईडनंतर!", "Setelah perjalanan!", "ライドの後！", "রাইডের পরে!"); break;
            case "Ride_Fun": result = PickLang(lang, "Tracey: 太好玩了!", "Tracey : C'était trop amusant !", "Tracey: खूप मजा आली!", "Tracey: Itu sangat seru!", "Tracey: すごく楽しかった！", "Tracey: খুব মজা হয়েছে!"); break;
            case "JetSki_Start": result = PickLang(lang, "享受这趟吧!", "Profite de la balade !", "राईडचा आनंद घे!", "Nikmati perjalanannya!", "楽しんで！", "রাইডটা উপভোগ করো!"); break;
            // Date_End runs 1 to 3, alternating Tracey, Franklin and Tracey.
            case "Date_End_1": result = PickLang(lang, "Tracey: 这太棒了，Franklin。", "Tracey : C'était super, Franklin.", "Tracey: हे खूप छान होतं, Franklin.", "Tracey: Itu hebat, Franklin.", "Tracey: 最高だった、Franklin。", "Tracey: দারুণ ছিল, Franklin।"); break;
            case "Date_End_2": result = PickLang(lang, "Franklin: 是啊，我们再来一次。", "Franklin : Oui, on refera ça.", "Franklin: हो, पुन्हा करूया.", "Franklin: Ya, ayo lakukan lagi.", "Franklin: ああ、またやろう。", "Franklin: হ্যাঁ, আবার করব।"); break;
            case "Date_End_3": result = PickLang(lang, "Tracey: 当然。我会给你打电话。", "Tracey : Carrément. Je t'appellerai.", "Tracey: नक्की. मी तुला कॉल करेन.", "Tracey: Pasti. Aku akan meneleponmu.", "Tracey: もちろん。電話するね。", "Tracey: অবশ্যই। আমি তোমাকে ফোন করব।"); break;
            // {DEMAND} is a named token, not a numeric format slot, and nothing in this method
            // replaces it. It is kept letter for letter in every column so that one text
            // replacement on the returned string finds it, whatever the language. The Bengali
            // column attaches a case ending to it with a hyphen, so the filled-in value is
            // followed by that suffix.
            case "Demand_Request": result = PickLang(lang, "Tracey 想去 {DEMAND}", "Tracey veut aller à {DEMAND}", "Tracey ला {DEMAND} ला जायचं आहे", "Tracey ingin pergi ke {DEMAND}", "Tracey は {DEMAND} に行きたがっている", "Tracey {DEMAND}-এ যেতে চায়"); break;
        }

        // The table result is used whenever it is non-empty. Otherwise the English text goes to
        // GenericTranslateText. A matched key whose PickLang result is empty therefore also ends
        // up translated generically, the same as an unknown key.
        return string.IsNullOrEmpty(result) ? GenericTranslateText(english, lang) : result;
    }
}
