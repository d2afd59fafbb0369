/*
 * Produces localized dialogue lines and looks up on-screen text for the current language.
 * AutoTranslateList matches a key and language against a table of pipe-separated lines. When
 * nothing matches, AutoTranslateCommonList maps known English lines exactly and passes every other
 * line to AutoTranslateText. GetText, GetRandomText and GetTextList read textDb and listDb at
 * currentLanguage, fall back to the English entry, and finally return the key itself or an empty
 * list. GetRandomText also mixes in the key's "_Michael" variant while michaelMissionCompleted is
 * false. UpdatePromptsForInputMethod calls InitTranslations and then, for controller input,
 * rewrites the yes/no prompt in place.
 */
using System;
using System.Collections.Generic;
using GTA;
using System.Linq;

public partial class FranklinTraceyStory : Script
{
    /// <summary>
    /// Normalizes the speaker prefix of a line and does not translate it. The lang argument is
    /// never read, so the result is the same for every language.
    /// </summary>
    private string GenericTranslateText(string english, Language lang)
    {
        // Replace removes every occurrence of each speaker tag, not only a leading one. Trim then
        // drops the spaces around what remains. For example, "Tracey:   Hi" becomes "Hi".
        string content = english.Replace("Tracey:", "").Replace("Franklin:", "").Replace("Jimmy:", "").Replace("Amanda:", "").Replace("Michael:", "").Trim();
        // Puts the speaker tag back only when the original line started with it, always followed
        // by exactly one space. "Tracey:Hi" and "Tracey:   Hi" both come out as "Tracey: Hi". A
        // tag that appeared only in the middle of the line stays removed. The chain is checked in
        // this order, so only the first matching tag is restored.
        if (english.StartsWith("Tracey:")) content = "Tracey: " + content;
        else if (english.StartsWith("Franklin:")) content = "Franklin: " + content;
        else if (english.StartsWith("Jimmy:")) content = "Jimmy: " + content;
        else if (english.StartsWith("Amanda:")) content = "Amanda: " + content;
        else if (english.StartsWith("Michael:")) content = "Michael: " + content;
        // A line with no speaker tag comes back trimmed and otherwise unchanged.
        return content;
    }

    /// <summary>
    /// Returns localized variants for a list key. The switch is keyed on "key|LanguageName", using
    /// the enum name from ToString, so the case labels must match those names exactly. For a
    /// matched case, the lines and their count come from the table, and the english argument is
    /// ignored. For example, "Room_Ask|French" yields eight lines, however many English lines were
    /// passed in.
    /// </summary>
    private List<string> AutoTranslateList(string key, List<string> english, Language lang)
    {
        string res = null;
        // Only Chinese, French, Marathi, Indonesian, Japanese and Bengali have entries. English
        // and any other language always fall through to AutoTranslateCommonList.
        switch (key + "|" + lang.ToString())
        {
            // Each value holds several lines joined by '|', so a translated line can never contain
            // that character itself. Speaker prefixes such as "Jimmy:" are written into the text
            // rather than added later.
            case "Jimmy_Taunts|Chinese": res = "Jimmy: 哦，亲爱的 Tracey，你最后一天到了!|Jimmy: 跟你的社交生活说再见吧!"; break;
            case "Jimmy_Taunts|French": res = "Jimmy : Oh chère Tracey, ton dernier jour !|Jimmy : Dis adieu à ta vie sociale !"; break;
            case "Jimmy_Taunts|Marathi": res = "Jimmy: अरे प्रिय Tracey, तुझा शेवटचा दिवस!|Jimmy: तुझ्या सोशल लाइफला बाय म्हण!"; break;
            case "Jimmy_Taunts|Indonesian": res = "Jimmy: Oh Tracey sayang, hari terakhirmu!|Jimmy: Ucapkan selamat tinggal pada kehidupan sosialmu!"; break;
            case "Jimmy_Taunts|Japanese": res = "Jimmy: おお、親愛なる Tracey、最後の日だ！|Jimmy: 社交生活にさよならしな！"; break;
            case "Jimmy_Taunts|Bengali": res = "Jimmy: ও প্রিয় Tracey, তোমার শেষ দিন!|Jimmy: তোমার সামাজিক জীবনকে বিদায় বলো!"; break;
            case "Activity_Invites|Chinese": res = "想去海滩吗?|去兜风吗?|一起看电影?|去游乐码头吧。"; break;
            case "Activity_Invites|French": res = "Tu veux aller à la plage ?|On va faire un tour en voiture ?|On regarde un film ?|Allons au parc d'attractions."; break;
            case "Activity_Invites|Marathi": res = "बीचवर जायचंय का?|लाँग ड्राइव्हला जाऊया का?|सिनेमा पाहूया का?|फन पिअरला जाऊया."; break;
            case "Activity_Invites|Indonesian": res = "Mau pergi ke pantai?|Mau berkendara jauh?|Mau nonton film?|Ayo ke dermaga hiburan."; break;
            case "Activity_Invites|Japanese": res = "ビーチに行かない？|ロングドライブしない？|映画を見ない？|遊園地の桟橋へ行こう。"; break;
            case "Activity_Invites|Bengali": res = "বিচে যেতে চাও?|লং ড্রাইভে যাব?|মুভি দেখব?|ফান পিয়ারে চল।"; break;
            case "Random_Invites|Chinese": res = "嘿，你有空吗?|我有点无聊。|想一起出去吗?|来陪陪我。"; break;
            case "Random_Invites|French": res = "Hé, tu es libre ?|Je m'ennuie un peu.|Tu veux sortir ?|Viens passer du temps avec moi."; break;
            case "Random_Invites|Marathi": res = "अरे, तू मोकळा आहेस का?|मला थोडा कंटाळा आलाय.|बाहेर जायचं का?|माझ्यासोबत थोडा वेळ घालव."; break;
            case "Random_Invites|Indonesian": res = "Hei, kamu senggang?|Aku agak bosan.|Mau keluar?|Temani aku sebentar."; break;
            case "Random_Invites|Japanese": res = "ねえ、暇？|ちょっと退屈なの。|出かけない？|少し一緒にいて。"; break;
            case "Random_Invites|Bengali": res = "এই, তুমি ফ্রি?|আমার একটু বিরক্ত লাগছে।|বাইরে যাবে?|আমার সঙ্গে একটু সময় কাটাও।"; break;
            case "Sneak_Invites|Chinese": res = "晚上来我房间吧。|偷偷来见我。|家里安静，过来。|你能悄悄来吗?"; break;
            case "Sneak_Invites|French": res = "Viens dans ma chambre ce soir.|Viens me voir discrètement.|La maison est calme, viens.|Tu peux venir en douce ?"; break;
            case "Sneak_Invites|Marathi": res = "आज रात्री माझ्या रूममध्ये ये.|मला चोरून भेटायला ये.|घर शांत आहे, ये.|तू चोरून येऊ शकतोस का?"; break;
            case "Sneak_Invites|Indonesian": res = "Datang ke kamarku malam ini.|Temui aku diam-diam.|Rumah sedang sepi, datanglah.|Bisa menyelinap ke sini?"; break;
            case "Sneak_Invites|Japanese": res = "今夜私の部屋に来て。|こっそり会いに来て。|家は静かだから来て。|忍び込める？"; break;
            case "Sneak_Invites|Bengali": res = "আজ রাতে আমার ঘরে এসো।|চুপিচুপি আমাকে দেখতে এসো।|বাড়ি শান্ত, এসো।|চুপিচুপি আসতে পারবে?"; break;
            // Keys ending in "_Michael" follow the same naming that GetRandomText builds with key
            // + "_Michael". Their lines are the ones it adds to the pool while
            // michaelMissionCompleted is false.
            case "Sneak_Invites_Michael|Chinese": res = "小心，爸爸在附近。|Michael 可能会听见。|别让爸爸看到你。"; break;
            case "Sneak_Invites_Michael|French": res = "Attention, papa est dans le coin.|Michael pourrait entendre.|Ne laisse pas papa te voir."; break;
            case "Sneak_Invites_Michael|Marathi": res = "सावध, बाबा जवळ आहेत.|Michael ऐकू शकतो.|बाबांना तुला पाहू देऊ नको."; break;
            case "Sneak_Invites_Michael|Indonesian": res = "Hati-hati, ayah ada di sekitar.|Michael bisa mendengar.|Jangan sampai ayah melihatmu."; break;
            case "Sneak_Invites_Michael|Japanese": res = "気をつけて、パパが近くにいる。|Michael に聞こえるかも。|パパに見られないで。"; break;
            case "Sneak_Invites_Michael|Bengali": res = "সাবধানে, বাবা আশেপাশে আছে।|Michael শুনে ফেলতে পারে।|বাবাকে তোমাকে দেখতে দিও না।"; break;
            case "Sneak_Dialogues|Chinese": res = "小声点。|别出声。|快点上来。|我想你了。|门没锁。"; break;
            case "Sneak_Dialogues|French": res = "Parle moins fort.|Ne fais pas de bruit.|Monte vite.|Tu m'as manqué.|La porte est ouverte."; break;
            case "Sneak_Dialogues|Marathi": res = "हळू बोल.|आवाज करू नको.|लवकर वर ये.|मला तुझी आठवण आली.|दरवाजा उघडा आहे."; break;
            case "Sneak_Dialogues|Indonesian": res = "Pelan-pelan.|Jangan berisik.|Cepat naik.|Aku merindukanmu.|Pintunya tidak terkunci."; break;
            case "Sneak_Dialogues|Japanese": res = "静かにして。|音を立てないで。|早く上がって。|会いたかった。|ドアは開いてる。"; break;
            case "Sneak_Dialogues|Bengali": res = "আস্তে বলো।|শব্দ কোরো না।|তাড়াতাড়ি ওপরে এসো।|তোমাকে মিস করেছি।|দরজা খোলা আছে।"; break;
            case "Sneak_Dialogues_Michael|Chinese": res = "爸爸在楼下。|Michael 还没睡。|如果他听见我们就完了。"; break;
            case "Sneak_Dialogues_Michael|French": res = "Papa est en bas.|Michael n'est pas encore endormi.|S'il nous entend, c'est fini."; break;
            case "Sneak_Dialogues_Michael|Marathi": res = "बाबा खाली आहेत.|Michael अजून झोपलेला नाही.|त्याने ऐकलं तर आपलं संपलं."; break;
            case "Sneak_Dialogues_Michael|Indonesian": res = "Ayah ada di bawah.|Michael belum tidur.|Kalau dia mendengar kita, tamat."; break;
            case "Sneak_Dialogues_Michael|Japanese": res = "パパは下にいる。|Michael はまだ寝てない。|聞かれたら終わり。"; break;
            case "Sneak_Dialogues_Michael|Bengali": res = "বাবা নিচে আছে।|Michael এখনো ঘুমায়নি।|সে শুনে ফেললে শেষ।"; break;
            case "Night_Excuses|Chinese": res = "Franklin，你喝醉了吗? 已经很晚了! 去睡吧。|现在太晚了，明天再说。"; break;
            case "Night_Excuses|French": res = "Franklin, tu es saoul ? Il est tard ! Va dormir.|Il est trop tard, on verra demain."; break;
            case "Night_Excuses|Marathi": res = "Franklin, तू नशेत आहेस का? उशीर झालाय! झोपायला जा.|आता खूप उशीर झालाय, उद्या बघू."; break;
            case "Night_Excuses|Indonesian": res = "Franklin, kamu mabuk? Sudah larut! Tidurlah.|Sekarang terlalu malam, besok saja."; break;
            case "Night_Excuses|Japanese": res = "Franklin、酔ってるの？もう遅いよ！寝て。|遅すぎるから明日にしよう。"; break;
            case "Night_Excuses|Bengali": res = "Franklin, তুমি কি মাতাল? অনেক রাত! ঘুমাও।|এখন অনেক রাত, কাল দেখা যাবে।"; break;
            case "Night_Excuses_Michael|Chinese": res = "爸爸今晚在家，太危险了。|Michael 还醒着，今晚不行。"; break;
            case "Night_Excuses_Michael|French": res = "Papa est à la maison ce soir, c'est trop risqué.|Michael est encore réveillé, pas ce soir."; break;
            case "Night_Excuses_Michael|Marathi": res = "बाबा आज घरी आहेत, खूप धोका आहे.|Michael अजून जागा आहे, आज नाही."; break;
            case "Night_Excuses_Michael|Indonesian": res = "Ayah ada di rumah malam ini, terlalu berisiko.|Michael masih bangun, jangan malam ini."; break;
            case "Night_Excuses_Michael|Japanese": res = "今夜はパパが家にいる、危険すぎる。|Michael がまだ起きてる、今夜は無理。"; break;
            case "Night_Excuses_Michael|Bengali": res = "বাবা আজ রাতে বাড়িতে, খুব ঝুঁকি।|Michael এখনো জেগে আছে, আজ রাতে নয়।"; break;
            case "General_Excuses|Chinese": res = "现在不行，我很忙。|今天不行，抱歉。|也许晚点。"; break;
            case "General_Excuses|French": res = "Pas maintenant, je suis occupée.|Pas aujourd'hui, désolée.|Peut-être plus tard."; break;
            case "General_Excuses|Marathi": res = "आत्ता नाही, मी व्यस्त आहे.|आज नाही, सॉरी.|कदाचित नंतर."; break;
            case "General_Excuses|Indonesian": res = "Tidak sekarang, aku sibuk.|Tidak hari ini, maaf.|Mungkin nanti."; break;
            case "General_Excuses|Japanese": res = "今は無理、忙しい。|今日は無理、ごめん。|あとでかも。"; break;
            case "General_Excuses|Bengali": res = "এখন নয়, আমি ব্যস্ত।|আজ নয়, দুঃখিত।|হয়তো পরে।"; break;
            case "General_Excuses_Michael|Chinese": res = "爸爸在看着我。|Michael 在附近，太危险了。"; break;
            case "General_Excuses_Michael|French": res = "Papa me surveille.|Michael est dans le coin, trop risqué."; break;
            case "General_Excuses_Michael|Marathi": res = "बाबा माझ्यावर लक्ष ठेवत आहेत.|Michael जवळ आहे, खूप धोका आहे."; break;
            case "General_Excuses_Michael|Indonesian": res = "Ayah mengawasiku.|Michael ada di sekitar, terlalu berisiko."; break;
            case "General_Excuses_Michael|Japanese": res = "パパが見張ってる。|Michael が近くにいる、危険すぎる。"; break;
            case "General_Excuses_Michael|Bengali": res = "বাবা আমাকে নজর রাখছে।|Michael আশেপাশে, খুব ঝুঁকি।"; break;
            case "Activity_Accepts|Chinese": res = "好啊，走吧。|听起来不错。|我准备好了。"; break;
            case "Activity_Accepts|French": res = "Oui, allons-y.|Ça me va.|Je suis prête."; break;
            case "Activity_Accepts|Marathi": res = "हो, चला.|छान वाटतंय.|मी तयार आहे."; break;
            case "Activity_Accepts|Indonesian": res = "Ya, ayo.|Kedengarannya bagus.|Aku siap."; break;
            case "Activity_Accepts|Japanese": res = "うん、行こう。|いいね。|準備できた。"; break;
            case "Activity_Accepts|Bengali": res = "হ্যাঁ, চলো।|ভালো লাগছে।|আমি প্রস্তুত।"; break;
            case "Movie_Reviews|Chinese": res = "那部电影不错。|结局真疯狂。|我喜欢那场戏。"; break;
            case "Movie_Reviews|French": res = "Ce film était sympa.|La fin était folle.|J'ai aimé cette scène."; break;
            case "Movie_Reviews|Marathi": res = "तो सिनेमा छान होता.|शेवट भारी होता.|मला तो सीन आवडला."; break;
            case "Movie_Reviews|Indonesian": res = "Filmnya bagus.|Akhirnya gila.|Aku suka adegan itu."; break;
            case "Movie_Reviews|Japanese": res = "あの映画よかった。|ラストがすごかった。|あのシーン好き。"; break;
            case "Movie_Reviews|Bengali": res = "মুভিটা ভালো ছিল।|শেষটা দারুণ ছিল।|ওই দৃশ্যটা ভালো লেগেছে।"; break;
            case "Tired_Messages|Chinese": res = "我累了，我们回家吧。|今天够了。|我想休息。"; break;
            case "Tired_Messages|French": res = "Je suis fatiguée, rentrons.|Ça suffit pour aujourd'hui.|Je veux me reposer."; break;
            case "Tired_Messages|Marathi": res = "मी थकलेय, घरी जाऊया.|आज पुरे.|मला आराम करायचा आहे."; break;
            case "Tired_Messages|Indonesian": res = "Aku lelah, ayo pulang.|Cukup untuk hari ini.|Aku ingin istirahat."; break;
            case "Tired_Messages|Japanese": res = "疲れた、帰ろう。|今日はもう十分。|休みたい。"; break;
            case "Tired_Messages|Bengali": res = "আমি ক্লান্ত, বাড়ি চল।|আজকের জন্য যথেষ্ট।|আমি বিশ্রাম চাই।"; break;
            // Room_Ask has eight lines per language, while the common dictionaries below hold only
            // three of these questions in English. A language matched here therefore gets the full
            // set, and an unmatched one gets per-line lookups instead.
            case "Room_Ask|Chinese": res = "我能去你房间吗?|我无聊了，能偷偷进来吗?|想在你房间待会儿吗?|嘿，你有空吗? 我能上来吗?|我们在你房间放松吧。|开门，我想陪你待会儿。|我们能在你房间谈谈吗?|我在你门外，让我进去。"; break;
            case "Room_Ask|French": res = "Je peux venir dans ta chambre ?|Je m'ennuie. Je peux entrer en douce ?|Tu veux traîner dans ta chambre ?|Hé, tu es libre ? Je peux monter ?|Détendons-nous dans ta chambre.|Ouvre, je veux passer du temps avec toi.|On peut parler dans ta chambre ?|Je suis devant ta porte, laisse-moi entrer."; break;
            case "Room_Ask|Marathi": res = "मी तुझ्या रूममध्ये येऊ का?|मला कंटाळा आलाय. चोरून येऊ का?|तुझ्या रूममध्ये वेळ घालवूया का?|अगं, तू मोकळी आहेस का? वर येऊ का?|तुझ्या रूममध्ये chill करूया.|दार उघड, मला थोडा वेळ घालवायचा आहे.|आपण तुझ्या रूममध्ये बोलू शकतो का?|मी तुझ्या दाराबाहेर आहे, मला आत येऊ दे."; break;
            case "Room_Ask|Indonesian": res = "Boleh aku ke kamarmu?|Aku bosan. Boleh menyelinap masuk?|Mau nongkrong di kamarmu?|Hei, kamu senggang? Boleh aku naik?|Ayo santai di kamarmu.|Buka, aku ingin menemanimu.|Bisa kita bicara di kamarmu?|Aku di depan pintumu, izinkan aku masuk."; break;
            case "Room_Ask|Japanese": res = "君の部屋に行ってもいい？|退屈なんだ。忍び込んでいい？|君の部屋で過ごさない？|ねえ、暇？上がっていい？|君の部屋でくつろごう。|開けて、一緒にいたい。|君の部屋で話せる？|ドアの外にいる、入れて。"; break;
            case "Room_Ask|Bengali": res = "আমি কি তোমার ঘরে আসতে পারি?|আমার বিরক্ত লাগছে। চুপিচুপি ঢুকতে পারি?|তোমার ঘরে সময় কাটাব?|এই, তুমি ফ্রি? আমি ওপরে আসতে পারি?|তোমার ঘরে chill করি।|দরজা খোলো, আমি সময় কাটাতে চাই।|আমরা কি তোমার ঘরে কথা বলতে পারি?|আমি তোমার দরজার বাইরে, আমাকে ঢুকতে দাও।"; break;
            case "Room_Reject_Jimmy|Chinese": res = "Jimmy 在放很大声的音乐，太危险。|Jimmy 在走廊里晃。"; break;
            case "Room_Reject_Jimmy|French": res = "Jimmy met la musique trop fort, c'est trop risqué.|Jimmy traîne dans le couloir."; break;
            case "Room_Reject_Jimmy|Marathi": res = "Jimmy जोरात संगीत लावतोय, खूप धोका आहे.|Jimmy हॉलवेमध्ये फिरतोय."; break;
            case "Room_Reject_Jimmy|Indonesian": res = "Jimmy memutar musik keras, terlalu berisiko.|Jimmy berkeliaran di lorong."; break;
            case "Room_Reject_Jimmy|Japanese": res = "Jimmy が大音量で音楽をかけてる、危険すぎる。|Jimmy が廊下をうろついてる。"; break;
            case "Room_Reject_Jimmy|Bengali": res = "Jimmy জোরে গান বাজাচ্ছে, খুব ঝুঁকি।|Jimmy করিডরে ঘুরছে।"; break;
            case "Room_Reject_Amanda|Chinese": res = "妈妈在打扫我的房间。|妈妈就在外面。"; break;
            case "Room_Reject_Amanda|French": res = "Maman nettoie ma chambre.|Maman est juste dehors."; break;
            case "Room_Reject_Amanda|Marathi": res = "आई माझी रूम साफ करतेय.|आई अगदी बाहेर आहे."; break;
            case "Room_Reject_Amanda|Indonesian": res = "Ibu sedang membersihkan kamarku.|Ibu tepat di luar."; break;
            case "Room_Reject_Amanda|Japanese": res = "ママが私の部屋を掃除してる。|ママがすぐ外にいる。"; break;
            case "Room_Reject_Amanda|Bengali": res = "মা আমার ঘর পরিষ্কার করছে।|মা ঠিক বাইরে আছে।"; break;
            case "Room_Reject_Michael|Chinese": res = "爸爸在家，而且很生气。|爸爸在楼下看电视，太危险。"; break;
            case "Room_Reject_Michael|French": res = "Papa est à la maison et il est en colère.|Papa regarde la télé en bas, trop risqué."; break;
            case "Room_Reject_Michael|Marathi": res = "बाबा घरी आहेत आणि रागात आहेत.|बाबा खाली TV पाहत आहेत, खूप धोका आहे."; break;
            case "Room_Reject_Michael|Indonesian": res = "Ayah ada di rumah dan marah.|Ayah menonton TV di bawah, terlalu berisiko."; break;
            case "Room_Reject_Michael|Japanese": res = "パパが家にいて怒ってる。|パパが下でテレビを見てる、危険すぎる。"; break;
            case "Room_Reject_Michael|Bengali": res = "বাবা বাড়িতে এবং রাগে আছে।|বাবা নিচে TV দেখছে, খুব ঝুঁকি।"; break;
            case "Room_Scold_LowRel|Chinese": res = "你疯了吗? 我们没那么亲近!|Franklin，别奇怪了。不行!|什么? 不可能! 别问我这种事。"; break;
            case "Room_Scold_LowRel|French": res = "Tu es fou ? On n'est pas si proches !|Franklin, arrête d'être bizarre. Non !|Quoi ? Jamais ! Ne me demande pas ça."; break;
            case "Room_Scold_LowRel|Marathi": res = "तू वेडा आहेस का? आपण इतके जवळचे नाही!|Franklin, विचित्र वागू नको. नाही!|काय? अजिबात नाही! मला ते विचारू नको."; break;
            case "Room_Scold_LowRel|Indonesian": res = "Kamu gila? Kita tidak sedekat itu!|Franklin, jangan aneh. Tidak!|Apa? Tidak mungkin! Jangan tanya itu."; break;
            case "Room_Scold_LowRel|Japanese": res = "正気？私たちはそこまで近くない！|Franklin、変なことしないで。ダメ！|何？絶対無理！そんなこと聞かないで。"; break;
            case "Room_Scold_LowRel|Bengali": res = "তুমি পাগল? আমরা এতটা কাছের নই!|Franklin, অদ্ভুত হয়ো না। না!|কি? অসম্ভব! আমাকে এটা জিজ্ঞেস কোরো না।"; break;
            case "Room_Scold_Spam|Chinese": res = "Franklin，别一直问了! 很烦。|你刚问过! 给我点空间。|别再来了! 别刷我。"; break;
            case "Room_Scold_Spam|French": res = "Franklin, arrête de demander sans arrêt ! C'est agaçant.|Tu viens de demander ! Laisse-moi respirer.|Pas encore ! Arrête de me spammer."; break;
            case "Room_Scold_Spam|Marathi": res = "Franklin, पुन्हा पुन्हा विचारणं थांबव! त्रास होतोय.|तू आत्ताच विचारलं! मला थोडी जागा दे.|पुन्हा नाही! spam करू नको."; break;
            case "Room_Scold_Spam|Indonesian": res = "Franklin, berhenti bertanya terus! Menyebalkan.|Kamu baru saja bertanya! Beri aku ruang.|Jangan lagi! Berhenti spam aku."; break;
            case "Room_Scold_Spam|Japanese": res = "Franklin、何度も聞かないで！うざい。|さっき聞いたでしょ！少し放っておいて。|また？スパムしないで。"; break;
            case "Room_Scold_Spam|Bengali": res = "Franklin, বারবার জিজ্ঞেস করা বন্ধ করো! বিরক্তিকর।|তুমি এখনই জিজ্ঞেস করেছ! আমাকে একটু সময় দাও।|আবার নয়! আমাকে স্প্যাম কোরো না।"; break;
        }
        // Split('|') turns the joined value back into separate lines in table order. For example,
        // the Chinese General_Excuses value splits into three entries.
        if (res != null) return res.Split('|').ToList();
        // Reached only when no case matched. The caller then gets a list with the same length and
        // order as the english argument.
        return AutoTranslateCommonList(key, english, lang);
    }

    /// <summary>
    /// Translates a list line by line. This path runs when AutoTranslateList has no entry for the
    /// key and language. The dictionary for the language is rebuilt on every call, and its nine
    /// entries are the same English sentences in every language.
    /// </summary>
    private List<string> AutoTranslateCommonList(string key, List<string> english, Language lang)
    {
        Dictionary<string, string> translations = null;
        // Each branch assigns a dictionary only for its own language. For English or any other
        // language, translations stays null, and every line goes to AutoTranslateText.
        if (lang == Language.Chinese)
        {
            translations = new Dictionary<string, string>
            {
                {"Not now, I'm tired.", "现在不行，我累了。"},
                {"I'm busy studying.", "我在忙着学习。"},
                {"Not feeling well.", "我不太舒服。"},
                {"Sure, come over. Be quiet.", "当然，过来吧。安静点。"},
                {"Yeah, door is unlocked. Hurry.", "嗯，门没锁。快点。"},
                {"Okay, but don't let anyone see you.", "好，但别让任何人看见你。"},
                {"Can I come over to your room?", "我能去你房间吗?"},
                {"I'm bored. Can I sneak in?", "我无聊了，能偷偷进来吗?"},
                {"Wanna hang out in your room?", "想在你房间待会儿吗?"}
            };
        }
        else if (lang == Language.French)
        {
            translations = new Dictionary<string, string>
            {
                {"Not now, I'm tired.", "Pas maintenant, je suis fatiguée."},
                {"I'm busy studying.", "Je suis occupée à étudier."},
                {"Not feeling well.", "Je ne me sens pas bien."},
                {"Sure, come over. Be quiet.", "Bien sûr, viens. Sois discret."},
                {"Yeah, door is unlocked. Hurry.", "Oui, la porte est ouverte. Dépêche-toi."},
                {"Okay, but don't let anyone see you.", "D'accord, mais ne laisse personne te voir."},
                {"Can I come over to your room?", "Je peux venir dans ta chambre ?"},
                {"I'm bored. Can I sneak in?", "Je m'ennuie. Je peux entrer en douce ?"},
                {"Wanna hang out in your room?", "Tu veux traîner dans ta chambre ?"}
            };
        }
        else if (lang == Language.Marathi)
        {
            translations = new Dictionary<string, string>
            {
                {"Not now, I'm tired.", "आत्ता नाही, मी थकलेय."},
                {"I'm busy studying.", "मी अभ्यासात व्यस्त आहे."},
                {"Not feeling well.", "माझी तब्येत बरी नाही."},
                {"Sure, come over. Be quiet.", "नक्की, ये. शांत राहा."},
                {"Yeah, door is unlocked. Hurry.", "हो, दरवाजा उघडा आहे. लवकर ये."},
                {"Okay, but don't let anyone see you.", "ठीक आहे, पण कुणालाही तुला पाहू देऊ नको."},
                {"Can I come over to your room?", "मी तुझ्या रूममध्ये येऊ का?"},
                {"I'm bored. Can I sneak in?", "मला कंटाळा आलाय. चोरून येऊ का?"},
                {"Wanna hang out in your room?", "तुझ्या रूममध्ये वेळ घालवूया का?"}
            };
        }
        else if (lang == Language.Indonesian)
        {
            translations = new Dictionary<string, string>
            {
                {"Not now, I'm tired.", "Tidak sekarang, aku lelah."},
                {"I'm busy studying.", "Aku sedang belajar."},
                {"Not feeling well.", "Aku kurang enak badan."},
                {"Sure, come over. Be quiet.", "Tentu, datanglah. Diam-diam."},
                {"Yeah, door is unlocked. Hurry.", "Ya, pintunya tidak terkunci. Cepat."},
                {"Okay, but don't let anyone see you.", "Oke, tapi jangan sampai ada yang melihatmu."},
                {"Can I come over to your room?", "Boleh aku ke kamarmu?"},
                {"I'm bored. Can I sneak in?", "Aku bosan. Boleh menyelinap masuk?"},
                {"Wanna hang out in your room?", "Mau nongkrong di kamarmu?"}
            };
        }
        else if (lang == Language.Japanese)
        {
            translations = new Dictionary<string, string>
            {
                {"Not now, I'm tired.", "今は無理、疲れてる。"},
                {"I'm busy studying.", "勉強で忙しい。"},
                {"Not feeling well.", "体調がよくない。"},
                {"Sure, come over. Be quiet.", "いいよ、来て。静かにね。"},
                {"Yeah, door is unlocked. Hurry.", "うん、鍵は開いてる。急いで。"},
                {"Okay, but don't let anyone see you.", "いいけど、誰にも見られないで。"},
                {"Can I come over to your room?", "君の部屋に行ってもいい？"},
                {"I'm bored. Can I sneak in?", "退屈なんだ。忍び込んでいい？"},
                {"Wanna hang out in your room?", "君の部屋で過ごさない？"}
            };
        }
        else if (lang == Language.Bengali)
        {
            translations = new Dictionary<string, string>
            {
                {"Not now, I'm tired.", "এখন নয়, আমি ক্লান্ত।"},
                {"I'm busy studying.", "আমি পড়াশোনায় ব্যস্ত।"},
                {"Not feeling well.", "শরীর ভালো লাগছে না।"},
                {"Sure, come over. Be quiet.", "অবশ্যই, এসো। চুপচাপ থেকো।"},
                {"Yeah, door is unlocked. Hurry.", "হ্যাঁ, দরজা খোলা। তাড়াতাড়ি এসো।"},
                {"Okay, but don't let anyone see you.", "ঠিক আছে, কিন্তু কাউকে দেখতে দিও না।"},
                {"Can I come over to your room?", "আমি কি তোমার ঘরে আসতে পারি?"},
                {"I'm bored. Can I sneak in?", "আমার বিরক্ত লাগছে। চুপিচুপি ঢুকতে পারি?"},
                {"Wanna hang out in your room?", "তোমার ঘরে সময় কাটাব?"}
            };
        }

        // The result is a new list filled in the same order as english, one output per input. A
        // null english list would throw when the foreach starts.
        List<string> res = new List<string>();
        foreach (string x in english)
        {
            if (translations != null && translations.ContainsKey(x))
                res.Add(translations[x]);
            else
                res.Add(AutoTranslateText("", x, lang));
        }
        return res;
    }


    /// <summary>
    /// Looks up a single string for currentLanguage.
    /// </summary>
    private string GetText(string key)
    {
        // The two-level lookup takes the outer key first and then the language. A key missing from
        // textDb skips both inner lookups.
        if (textDb.ContainsKey(key))
        {
            if (textDb[key].ContainsKey(currentLanguage)) return textDb[key][currentLanguage];
            // Falls back to English when the current language has no entry. If the English entry
            // is also absent, the Dictionary indexer throws KeyNotFoundException, so every key in
            // textDb is expected to carry an English value.
            return textDb[key][Language.English];
        }
        // An unknown key is returned unchanged, so the raw key shows up on screen instead of
        // failing.
        return key;
    }

    /// <summary>
    /// Picks one line at random from the pool stored for the key in listDb. Before the Michael
    /// mission is done, the pool also includes the "_Michael" variant.
    /// </summary>
    private string GetRandomText(string key)
    {
        // A fresh list is built on each call, so AddRange copies references into it and never
        // grows the lists stored in listDb.
        List<string> c = new List<string>();
        if (listDb.ContainsKey(key))
        {
            // As in GetText, the English list is the fallback. If a key has neither the current
            // language nor English, the indexer throws.
            if (listDb[key].ContainsKey(currentLanguage)) c.AddRange(listDb[key][currentLanguage]);
            else c.AddRange(listDb[key][Language.English]);
        }
        // The Michael lines are added only while michaelMissionCompleted is false. Once it is
        // true, only the base list is used.
        if (!michaelMissionCompleted)
        {
            // For example, "Sneak_Invites" becomes "Sneak_Invites_Michael". If the base key is
            // missing but this variant exists, the pool holds only Michael lines.
            string mikeKey = key + "_Michael";
            if (listDb.ContainsKey(mikeKey))
            {
                if (listDb[mikeKey].ContainsKey(currentLanguage)) c.AddRange(listDb[mikeKey][currentLanguage]);
                else c.AddRange(listDb[mikeKey][Language.English]);
            }
        }

        // Every candidate has the same chance of being picked. With four Sneak_Invites lines and
        // three Sneak_Invites_Michael lines, the pool has seven entries, and each is picked with
        // probability 1/7.
        if (c.Count > 0)
        {
            // Next(c.Count) returns an index from 0 to Count - 1, so the pick is always in range.
            // A new Random is created on every call.
            return c[new Random().Next(c.Count)];
        }
        // With no candidates from either key, the key itself is returned, the same fallback
        // GetText uses.
        return key;
    }

    /// <summary>
    /// Returns the whole list for a key, with no random pick and no "_Michael" lines mixed in.
    /// </summary>
    private List<string> GetTextList(string key)
    {
        if (listDb.ContainsKey(key))
        {
            // The list returned is the one stored in listDb, not a copy. Adding to it or removing
            // from it changes what later lookups see.
            if (listDb[key].ContainsKey(currentLanguage)) return listDb[key][currentLanguage];
            return listDb[key][Language.English];
        }
        // A missing key gives a new empty list, so callers can loop over it without a null check.
        return new List<string>();
    }

    /// <summary>
    /// Adjusts the yes/no prompt text for the active input method.
    /// </summary>
    private void UpdatePromptsForInputMethod()
    {
        // InitTranslations is called before anything is edited. The replacements below then apply
        // to whatever textDb holds after that call.
        InitTranslations();
        if (currentInputMethod == InputMethod.Controller)
        {
            if (textDb.ContainsKey("Msg_PressYorN"))
            {
                Dictionary<Language, string> keys = textDb["Msg_PressYorN"];
                // The language keys are copied into a list first. This lets the loop assign
                // through the indexer without enumerating the dictionary it is changing.
                List<Language> langs = new List<Language>(keys.Keys);
                foreach (var lang in langs)
                {
                    // Swaps the colour-coded Y and N labels for Right and Left, keeping the colour
                    // codes around them. For example, "Press ~y~Y~w~ or ~r~N~w~" becomes "Press
                    // ~y~Right~w~ or ~r~Left~w~". The tokens must match exactly, or the string is
                    // left unchanged.
                    keys[lang] = keys[lang].Replace("~y~Y~w~", "~y~Right~w~").Replace("~r~N~w~", "~r~Left~w~");
                }
            }
        }
    }
}
