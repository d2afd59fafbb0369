/*
 * Hands the script's display text to AddText and AddTextList, one call per key, all inside
 * InitTranslations. Each call gives the key and then seventeen positional slots. Eleven slots hold
 * the same line in English, two romanized South Asian variants, Italian, Russian, Portuguese,
 * Tamil, Spanish, Polish, and romanized Persian and Arabic, in that order. The last six slots are
 * null in every call. AddText takes a single string per slot, while AddTextList takes a list of
 * interchangeable lines per slot. The keys cover status messages, objective subtitles, dialogue
 * for three rescue routes, date activities and room-visit exchanges.
 */
using System.Collections.Generic;
using GTA;

public partial class FranklinTraceyStory : Script
{
    /// <summary>
    /// Runs straight through with no branches or conditions, so every key below is passed on each
    /// run. Calling it a second time repeats every key in the same order. It reads no fields and
    /// returns nothing, so its only effect is whatever AddText and AddTextList do with the
    /// arguments.
    /// </summary>
    private void InitTranslations()
    {
        // Messages
        AddText("Msg_TraceyNotReplying", "Tracey is not replying...", "Tracey jawab nahi de rahi...", "Tracey jawab nahi de rahi...", "Tracey non risponde...", "Трейси не отвечает...", "Tracey não está respondendo...", "டிரேசி பதிலளிக்கவில்லை...", "Tracey no responde...", "Tracey nie odpowiada...", "Tracey javab nemide...", "Tracey ma btrod...", null, null, null, null, null, null);
        // The exclamation mark is kept in every slot, including the opening ¡ in the Spanish one.
        // Only the English slot uses the full "request" wording. The South Asian slots shorten it
        // to Tracey's "kaam", meaning work.
        AddText("Msg_Busy", "You are busy with a request from Tracey!", "Tum Tracey ke kaam mein busy ho!", "Tu Tracey de kaam ch busy ain!", "Sei occupato con una richiesta di Tracey!", "Вы заняты просьбой Трейси!", "Você está ocupado com um pedido da Tracey!", "டிரேசியின் கோரிக்கையில் நீங்கள் பிஸியாக உள்ளீர்கள்!", "¡Estás ocupado con una solicitud de Tracey!", "Jesteś zajęty prośbą Tracey!", "Saret sholooghe ba darkhast Tracey!", "Enta mashghool ma talab Tracey!", null, null, null, null, null, null);
        // Only the wording differs between slots; no placeholder or color code appears. The
        // Arabic-romanized slot spells out the plan with "khotta".
        AddText("Msg_ActivePlan", "You already have an active plan!", "Tumhara pehle se plan hai!", "Tera pehla hi plan hai!", "Hai già un piano attivo!", "У вас уже есть активный план!", "Você já tem um plano ativo!", "உங்களிடம் ஏற்கனவே ஒரு திட்டம் உள்ளது!", "¡Ya tienes un plan activo!", "Masz już aktywny plan!", "Ghablan ye barname dari!", "Andak khotta fa'ala!", null, null, null, null, null, null);
        // Every slot ends in a colon followed by one space. Any text joined after this prefix
        // therefore lands one space from the colon, in whatever language. Removing the space in
        // one slot would run that language's message into the colon.
        AddText("Msg_MessageToTracey", "Message to Tracey: ", "Tracey ko message: ", "Tracey nu message: ", "Messaggio a Tracey: ", "Сообщение Трейси: ", "Mensagem para Tracey: ", "டிரேசிக்கு செய்தி: ", "Mensaje a Tracey: ", "Wiadomość do Tracey: ", "Payam be Tracey: ", "Resala la Tracey: ", null, null, null, null, null, null);
        // Mirrors the outgoing prefix and keeps the same trailing space in all eleven slots,
        // including the Cyrillic and Tamil ones. Later dialogue strings that start "Message from
        // Tracey:" carry their own prefix inside the text instead of using this one.
        AddText("Msg_MessageFromTracey", "Message From Tracey: ", "Tracey ka message: ", "Tracey da message: ", "Messaggio da Tracey: ", "Сообщение от Трейси: ", "Mensagem de Tracey: ", "டிரேசியிடமிருந்து செய்தி: ", "Mensaje de Tracey: ", "Wiadomość od Tracey: ", "Payam az Tracey: ", "Resala men Tracey: ", null, null, null, null, null, null);
        // Uses the game's inline color tokens: ~y~ turns the following text yellow, ~r~ red, and
        // ~w~ back to white. Each key letter sits between a color token and ~w~, so only the
        // letter is colored. The letters Y and N stay unchanged in every slot, because they name
        // keys and are not words.
        AddText("Msg_PressYorN", "Press ~y~Y~w~ to accept or ~r~N~w~ to reject", "Qabool karne ke liye ~y~Y~w~ ya reject ke liye ~r~N~w~ dabao", "Qabool karan layi ~y~Y~w~ ya reject layi ~r~N~w~ dabao", "Premi ~y~Y~w~ per accettare o ~r~N~w~ per rifiutare", "Нажмите ~y~Y~w~, чтобы принять, или ~r~N~w~, чтобы отклонить", "Pressione ~y~Y~w~ para aceitar ou ~r~N~w~ para rejeitar", "ஏற்க ~y~Y~w~ அல்லது நிராகரிக்க ~r~N~w~ அழுத்தவும்", "Presiona ~y~Y~w~ para aceptar o ~r~N~w~ para rechazar", "Naciśnij ~y~Y~w~, aby zaakceptować lub ~r~N~w~, aby odrzucić", "Baraye ghabool ~y~Y~w~ ya rad ~r~N~w~ ra bezanid", "Edghat ~y~Y~w~ lil qabool aw ~r~N~w~ lil rafd", null, null, null, null, null, null);
        // A death-only failure line. The next key adds the arrest case. Both keep the "Mission
        // Failed:" style prefix translated per slot, though the two South Asian slots keep the
        // English word "Mission".
        AddText("Msg_MissionFailedDied", "Mission Failed: You died.", "Mission Fail: Tum mar gaye.", "Mission Fail: Tu mar gaya.", "Missione fallita: Sei morto.", "Миссия провалена: Вы погибли.", "Missão falhou: Você morreu.", "மிஷன் தோல்வி: நீங்கள் இறந்துவிட்டீர்கள்.", "Misión fallida: Has muerto.", "Misja nieudana: Zginąłeś.", "Mamooriyat Shekast Khord: Mordi.", "Fashelet el Mohemma: Mot.", null, null, null, null, null, null);
        // Same prefix as the death-only line, with "or busted" added in each language. Which of
        // the two keys is shown is decided outside this method.
        AddText("Msg_MissionFailedBusted", "Mission Failed: You died or were busted.", "Mission Fail: Tum mar gaye ya pakde gaye.", "Mission Fail: Tu mar gaya ya fadya gaya.", "Missione fallita: Sei morto o sei stato arrestato.", "Миссия провалена: Вы погибли или арестованы.", "Missão falhou: Você morreu ou foi preso.", "மிஷன் தோல்வி: நீங்கள் இறந்துவிட்டீர்கள் அல்லது பிடிபட்டீர்கள்.", "Misión fallida: Has muerto o has sido arrestado.", "Misja nieudana: Zginąłeś lub zostałeś aresztowany.", "Mamooriyat Shekast Khord: Mordi ya dastgir shodi.", "Fashelet el Mohemma: Mot aw etmasakt.", null, null, null, null, null, null);
        // Plain sentence with no token or color code, so it shows in whatever default color the
        // display uses.
        AddText("Msg_TraceyInjured", "Tracey is injured.", "Tracey zakhmi hai.", "Tracey zakhmi hai.", "Tracey è ferita.", "Трейси ранена.", "Tracey está ferida.", "டிரேசி காயமடைந்தார்.", "Tracey está herida.", "Tracey jest ranna.", "Tracey zakhmi shod.", "Tracey ensabet.", null, null, null, null, null, null);
        // The amount is written into every slot as literal text, not through a placeholder. A
        // different charge would need all eleven texts edited. The Polish slot places the dollar
        // sign after the number, as "-100$", while the others use "-$100".
        AddText("Msg_HospitalBill", "Hospital Bill: -$100", "Hospital Bill: -$100", "Hospital Bill: -$100", "Conto ospedale: -$100", "Счет за больницу: -$100", "Conta do hospital: -$100", "மருத்துவமனை கட்டணம்: -$100", "Factura del hospital: -$100", "Rachunek ze szpitala: -100$", "Hazine Bimarestan: -$100", "Fatoret el Mostashfa: -$100", null, null, null, null, null, null);
        // The ~r~ token at the very start makes the whole line red in every slot. Nothing turns it
        // back, so the color runs to the end of the string.
        AddText("Msg_StayStealth", "~r~Stay in Stealth!", "~r~Chup ke raho!", "~r~Chup ke reh!", "~r~Resta nascosto!", "~r~Оставайтесь незамеченным!", "~r~Fique furtivo!", "~r~மறைந்திருங்கள்!", "~r~¡Mantente en sigilo!", "~r~Pozostań w ukryciu!", "~r~Makhfi bemoon!", "~r~Khaleek motakhaft!", null, null, null, null, null, null);
        // All three stat lines use the same {0} index. Filled through string.Format, one argument
        // covers trust, fun and love alike: passing 5 yields "Trust +5", "Fun +5" and "Love +5".
        // The \n escapes break the text into four lines, and each slot keeps that layout.
        AddText("Msg_SneakSuccess", "Sneaked Out Successfully.\nTrust +{0}\nFun +{0}\nLove +{0}", "Chupke se kamyabi se nikal gaye.\nTrust +{0}\nFun +{0}\nLove +{0}", "Chupke naal kamyabi naal nikal gaye.\nTrust +{0}\nFun +{0}\nLove +{0}", "Uscito di nascosto con successo.\nFiducia +{0}\nDivertimento +{0}\nAmore +{0}", "Успешно выбрались.\nДоверие +{0}\nВеселье +{0}\nЛюбовь +{0}", "Saiu de fininho com sucesso.\nConfiança +{0}\nDiversão +{0}\nAmor +{0}", "வெற்றிகரமாக வெளியேறினீர்கள்.\nநம்பிக்கை +{0}\nவேடிக்கை +{0}\nகாதல் +{0}", "Saliste con éxito.\nConfianza +{0}\nDiversión +{0}\nAmor +{0}", "Wymknąłeś się pomyślnie.\nZaufanie +{0}\nZabawa +{0}\nMiłość +{0}", "Ba movafaghiyat dar rafti.\nEtemad +{0}\nTafrih +{0}\nEshgh +{0}", "Harabt benajah.\nThiqa +{0}\nMarah +{0}\nHob +{0}", null, null, null, null, null, null);
        // Short single-word outcome with no color token, paired in spirit with the mission
        // messages above.
        AddText("Msg_Escaped", "Escaped.", "Bach gaye.", "Bach gaye.", "Scappato.", "Сбежал.", "Escapou.", "தப்பினார்.", "Escapado.", "Uciekłeś.", "Farar kard.", "Harab.", null, null, null, null, null, null);

        // Subtitles
        AddText("Sub_FollowJimmy", "~y~Follow Jimmy", "~y~Jimmy ka peecha karo", "~y~Jimmy da picha kar", "~y~Segui Jimmy", "~y~Следуй за Джимми", "~y~Siga Jimmy", "~y~ஜிம்மியை பின்தொடர்", "~y~Sigue a Jimmy", "~y~Podążaj za Jimmym", "~y~Donbale Jimmy boro", "~y~Elhaq Jimmy", null, null, null, null, null, null);
        // Mixed-case "Leave your Car" wording. The next key carries an all-caps vehicle version,
        // so the two are separate entries and not case variants of one text.
        AddText("Sub_LeaveCar", "~y~Leave your Car", "~y~Gari se utro", "~y~Gaddi cho uttar", "~y~Lascia l'auto", "~y~Покиньте машину", "~y~Saia do carro", "~y~காரை விட்டு இறங்கு", "~y~Sal del coche", "~y~Opuść pojazd", "~y~Az mashin piade sho", "~y~Etla men el sayara", null, null, null, null, null, null);
        // All-caps in every slot that has letter case; Tamil has no case, so that slot reads as
        // normal text. Every slot keeps the ~y~ yellow prefix.
        AddText("Sub_LeaveVehicle", "~y~LEAVE YOUR VEHICLE", "~y~GARI SE UTRO", "~y~GADDI CHO UTTAR", "~y~LASCIA IL VEICOLO", "~y~ПОКИНЬТЕ ТРАНСПОРТ", "~y~SAIA DO VEÍCULO", "~y~வாகனத்தை விட்டு இறங்கு", "~y~ABANDONA TU VEHÍCULO", "~y~OPUŚĆ POJAZD", "~y~AZ MASHIN PIADE SHO", "~y~ETLA MEN EL SAYARA", null, null, null, null, null, null);
        // Red ~r~ marks a kill objective here, as it does for every other kill line in this block.
        // Green marks the matching "is dead" confirmations, and yellow marks movement goals.
        AddText("Sub_KillGuards", "~r~Kill all Guards", "~r~Sab guards ko maaro", "~r~Sab guards nu maar", "~r~Uccidi tutte le guardie", "~r~Убейте всех охранников", "~r~Mate todos os guardas", "~r~காவலர்கள் அனைவரையும் கொல்", "~r~Mata a todos los guardias", "~r~Zabij wszystkich strażników", "~r~Hame negahban ha ro bokosh", "~r~Oqtol kol el horras", null, null, null, null, null, null);
        // Yellow movement objective. The wording differs in register between slots; the South
        // Asian slots use a plain "go inside" phrasing.
        AddText("Sub_Breach", "~y~Breach the Perimeter", "~y~Andar ghuso", "~y~Andar varh", "~y~Viola il perimetro", "~y~Прорвите периметр", "~y~Invada o perímetro", "~y~எல்லையை மீறு", "~y~Rompe el perímetro", "~y~Przełam perymetr", "~y~Vared mohavate sho", "~y~Ekhtereq el mohit", null, null, null, null, null, null);
        // Red kill objective. The Polish slot declines the name to "Jimmy'ego", so names are not
        // fixed across slots and are translated along with the sentence.
        AddText("Sub_KillJimmy", "~r~Kill Jimmy", "~r~Jimmy ko maaro", "~r~Jimmy nu maar", "~r~Uccidi Jimmy", "~r~Убейте Джимми", "~r~Mate Jimmy", "~r~ஜிம்மியை கொல்", "~r~Mata a Jimmy", "~r~Zabij Jimmy'ego", "~r~Jimmy ro bokosh", "~r~Oqtol Jimmy", null, null, null, null, null, null);
        // Green ~g~ marks the completed version of the kill objective above. Tamil and Russian
        // write the name in their own script, as they do for all character names in this method.
        AddText("Sub_JimmyDead", "~g~Jimmy is Dead", "~g~Jimmy mar gaya", "~g~Jimmy mar gaya", "~g~Jimmy è morto", "~g~Джимми мертв", "~g~Jimmy está morto", "~g~ஜிம்மி இறந்துவிட்டான்", "~g~Jimmy está muerto", "~g~Jimmy nie żyje", "~g~Jimmy mord", "~g~Jimmy mat", null, null, null, null, null, null);
        // No color token at all, unlike the neighbouring objectives, so this line uses the default
        // subtitle color.
        AddText("Sub_BringHospital", "Bring Tracey to Hospital", "Tracey ko Hospital le jao", "Tracey nu Hospital lai ja", "Porta Tracey all'ospedale", "Отвезите Трейси в больницу", "Leve Tracey ao hospital", "டிரேசியை மருத்துவமனைக்கு கொண்டு செல்", "Lleva a Tracey al hospital", "Zabierz Tracey do szpitala", "Tracey ro bebar bimarestan", "Khod Tracey al mostashfa", null, null, null, null, null, null);
        // Yellow prompt. The wording is short in each slot, with the South Asian slots keeping the
        // English word "park".
        AddText("Sub_ParkVehicle", "~y~Park Your Vehicle", "~y~Gari park karo", "~y~Gaddi park kar", "~y~Parcheggia il veicolo", "~y~Припаркуйте машину", "~y~Estacione seu veículo", "~y~வாகனத்தை நிறுத்து", "~y~Aparca tu vehículo", "~y~Zaparkuj pojazd", "~y~Mashin ro park kon", "~y~Soff el sayara", null, null, null, null, null, null);
        // Holds two color tokens: ~y~ for the opening words and ~b~ for the destination. With no
        // ~w~ after ~b~, blue runs to the end of the string. In English only "Home" turns blue,
        // but in "~y~Tracey ko ~b~Ghar le jao" the verb "le jao" is blue too. Word order in each
        // slot therefore decides how much text is blue.
        AddText("Sub_TakeTraceyHome", "~y~Take Tracey ~b~Home", "~y~Tracey ko ~b~Ghar le jao", "~y~Tracey nu ~b~Ghar lai ja", "~y~Porta Tracey a ~b~Casa", "~y~Отвезите Трейси ~b~домой", "~y~Leve Tracey para ~b~casa", "~y~டிரேசியை ~b~வீட்டிற்கு அழைத்துச் செல்", "~y~Lleva a Tracey a ~b~casa", "~y~Zabierz Tracey do ~b~domu", "~y~Tracey ro bebar ~b~Khoone", "~y~Khod Tracey al ~b~Beit", null, null, null, null, null, null);
        // Red kill objective, in the same pattern as the Jimmy kill line. The Polish slot again
        // uses a declined form, "Amandę".
        AddText("Sub_KillAmanda", "~r~Kill Amanda", "~r~Amanda ko maaro", "~r~Amanda nu maar", "~r~Uccidi Amanda", "~r~Убейте Аманду", "~r~Mate Amanda", "~r~அமண்டாவை கொல்", "~r~Mata a Amanda", "~r~Zabij Amandę", "~r~Amanda ro bokosh", "~r~Oqtol Amanda", null, null, null, null, null, null);
        // Green completion counterpart to the Amanda kill line. The Arabic-romanized slot uses the
        // feminine "matet" where the Jimmy line used "mat".
        AddText("Sub_AmandaDead", "~g~Amanda is Dead", "~g~Amanda mar gayi", "~g~Amanda mar gayi", "~g~Amanda è morta", "~g~Аманда мертва", "~g~Amanda está morta", "~g~அமண்டா இறந்துவிட்டாள்", "~g~Amanda está muerta", "~g~Amanda nie żyje", "~g~Amanda mord", "~g~Amanda matet", null, null, null, null, null, null);
        // Red kill objective, with the Polish "Michaela" declined like the other names.
        AddText("Sub_KillMichael", "~r~Kill Michael", "~r~Michael ko maaro", "~r~Michael nu maar", "~r~Uccidi Michael", "~r~Убейте Майкла", "~r~Mate Michael", "~r~மைக்கேலை கொல்", "~r~Mata a Michael", "~r~Zabij Michaela", "~r~Michael ro bokosh", "~r~Oqtol Michael", null, null, null, null, null, null);
        // Green completion. The English text omits "is" here, while the Jimmy and Amanda versions
        // include it; other slots vary in the same way.
        AddText("Sub_MichaelDead", "~g~Michael Dead", "~g~Michael mar gaya", "~g~Michael mar gaya", "~g~Michael è morto", "~g~Майкл мертв", "~g~Michael morto", "~g~மைக்கேல் இறந்துவிட்டான்", "~g~Michael muerto", "~g~Michael nie żyje", "~g~Michael mord", "~g~Michael mat", null, null, null, null, null, null);
        // The only key here that uses ~p~, the game's purple color token, which sets this
        // objective apart from the yellow, red and green ones.
        AddText("Sub_GoToTracey", "~p~Go to Tracey", "~p~Tracey ke paas jao", "~p~Tracey kol ja", "~p~Vai da Tracey", "~p~Идите к Трейси", "~p~Vá até Tracey", "~p~டிரேசியிடம் செல்", "~p~Ve con Tracey", "~p~Idź do Tracey", "~p~Boro pishe Tracey", "~p~Rouh la Tracey", null, null, null, null, null, null);
        // Red objective combining chase and attack in one sentence in every slot, not two separate
        // prompts.
        AddText("Sub_FollowAttackMichael", "~r~Follow and Attack Michael", "~r~Michael ka peecha karo aur maaro", "~r~Michael da picha kar te maar", "~r~Segui e attacca Michael", "~r~Преследуйте и атакуйте Майкла", "~r~Siga e ataque Michael", "~r~மைக்கேலை பின்தொடர்ந்து தாக்கு", "~r~Sigue y ataca a Michael", "~r~Ścigaj i zaatakuj Michaela", "~r~Donbale Michael boro va behesh hamle kon", "~r~Elhaq Michael w hajemoh", null, null, null, null, null, null);
        // Red stealth objective. The color signals danger even though the goal is entering, not
        // killing.
        AddText("Sub_SneakHouse", "~r~Sneak into House", "~r~Chup ke ghar mein ghuso", "~r~Chup ke ghar varh", "~r~Entra in casa di nascosto", "~r~Проберитесь в дом", "~r~Entre furtivamente na casa", "~r~வீட்டிற்குள் பதுங்கி செல்", "~r~Entra sigilosamente en la casa", "~r~Wkradnij się do domu", "~r~Yavashaki boro too khoone", "~r~Edkhol el beit btasallol", null, null, null, null, null, null);
        // Yellow, unlike the red house entry above it. The room goal carries the movement color
        // while the house entry and exit carry red.
        AddText("Sub_SneakRoom", "~y~Sneak into Tracey's Room", "~y~Chup ke Tracey ke room jao", "~y~Chup ke Tracey de kamre ja", "~y~Entra nella stanza di Tracey", "~y~Проберитесь в комнату Трейси", "~y~Entre furtivamente no quarto da Tracey", "~y~டிரேசியின் அறைக்குள் பதுங்கி செல்", "~y~Entra sigilosamente en la habitación de Tracey", "~y~Wkradnij się do pokoju Tracey", "~y~Yavashaki boro too otagh Tracey", "~y~Edkhol ghorfet Tracey btasallol", null, null, null, null, null, null);
        // Red exit objective. Next to it are two more red house-exit keys with close but separate
        // wording in each slot.
        AddText("Sub_SneakOut", "~r~Sneak out of House", "~r~Chup ke ghar se niklo", "~r~Chup ke gharon nikal", "~r~Esci di casa di nascosto", "~r~Выберись из дома незаметно", "~r~Saia furtivamente da casa", "~r~வீட்டை விட்டு வெளியேறு", "~r~Sal sigilosamente de la casa", "~r~Wymknij się z domu", "~r~Yavashaki az khoone boro biroon", "~r~Etla men el beit btasallol", null, null, null, null, null, null);
        // Red, phrased as fleeing rather than sneaking. Its wording in each slot differs from the
        // sneak-out line above.
        AddText("Sub_EscapeHouse", "~r~Escape the House", "~r~Ghar se bhaago", "~r~Gharon bhajj", "~r~Scappa dalla casa", "~r~Сбегите из дома", "~r~Fuja da casa", "~r~வீட்டிலிருந்து தப்பி", "~r~Escapa de la casa", "~r~Ucieknij z domu", "~r~Az khoone farar kon", "~r~Ehrob men el beit", null, null, null, null, null, null);
        // Red. In the English slot it differs from the escape line only by "Leave" against
        // "Escape".
        AddText("Sub_LeaveHouse", "~r~Leave the House", "~r~Ghar se niklo", "~r~Gharon nikal", "~r~Lascia la casa", "~r~Покиньте дом", "~r~Saia da casa", "~r~வீட்டை விட்டு வெளியேறு", "~r~Sal de la casa", "~r~Opuść dom", "~r~Az khoone boro biroon", "~r~Ghader el beit", null, null, null, null, null, null);
        // Yellow waiting prompt ending in an ellipsis in every slot, with no placeholder for a
        // duration.
        AddText("Sub_Wait", "~y~Wait...", "~y~Ruko...", "~y~Ruk...", "~y~Aspetta...", "~y~Ждите...", "~y~Espere...", "~y~காத்திரு...", "~y~Espera...", "~y~Czekaj...", "~y~Sabr kon...", "~y~Estanna...", null, null, null, null, null, null);
        // No color token, like the hospital prompt, so it shows in the default color. The South
        // Asian slots keep the English words "Jet Ski" as they stand.
        AddText("Sub_SitJetSki", "Sit on a Jet Ski", "Jet Ski pe betho", "Jet Ski te baith", "Siediti su una moto d'acqua", "Сядьте на гидроцикл", "Sente-se em um Jet Ski", "ஜெட் ஸ்கியில் அமர்", "Siéntate en una moto de agua", "Usiądź na skuterze wodnym", "Beshin roo Jet Ski", "Erkab el Jet Ski", null, null, null, null, null, null);
        // Plain objective with no color token. The English "walk" survives in both South Asian
        // slots.
        AddText("Sub_GoWalk", "Go for a walk with Tracey", "Tracey ke sath walk pe jao", "Tracey naal walk te ja", "Fai una passeggiata con Tracey", "Прогуляйтесь с Трейси", "Vá caminhar com Tracey", "டிரேசியுடன் நடைபயிற்சி செல்", "Ve a dar un paseo con Tracey", "Idź na spacer z Tracey", "Ba Tracey boro ghadam bezan", "Rouh temsha ma Tracey", null, null, null, null, null, null);
        // Yellow prompt. It is phrased for any vehicle, where the park and leave prompts above
        // refer to the player's own vehicle.
        AddText("Sub_GetInVehicle", "~y~Get inside a Vehicle", "~y~Gari mein betho", "~y~Gaddi ch baith", "~y~Sali su un veicolo", "~y~Сядьте в машину", "~y~Entre em um veículo", "~y~வாகனத்திற்குள் செல்", "~y~Sube a un vehículo", "~y~Wsiądź do pojazdu", "~y~Savar mashin sho", "~y~Erkab el sayara", null, null, null, null, null, null);

        // Dialogues - Story Progression
        AddText("Intro_Tracey_1", "Tracey: Ugh... Wow. My luck!", "Tracey: Ugh... Wah ji. Myri Qismat!", "Tracey: Ugh... Wah ji. Meri Qismat!", "Tracey: Ugh... Wow. La mia fortuna!", "Трейси: Ух... Вау. Вот это удача!", "Tracey: Ugh... Uau. Minha sorte!", "டிரேசி: ச்சே... ஆஹா. என் அதிர்ஷ்டம்!", "Tracey: Ugh... Vaya. ¡Mi suerte!", "Tracey: Ugh... Wow. Moje szczęście!", "Tracey: Ugh... Wow. Shanse mane!", "Tracey: Ugh... Wow. Hazzi!", null, null, null, null, null, null);
        // Each dialogue string starts with the speaker's name and a colon inside the text itself,
        // so no separate speaker field is passed. The Russian and Tamil slots translate the name
        // label along with the line.
        AddText("Intro_Tracey_2", "Tracey: Wait... Franklin? Didn't expect you here.", "Tracey: Ruko... Franklin? Mujhy umeed nahi thi tum yahan ho gy.", "Tracey: Ruko... Franklin? Mainu umeed nahi si tu ethe hovenga.", "Tracey: Aspetta... Franklin? Non mi aspettavo di vederti qui.", "Трейси: Погоди... Франклин? Не ожидала тебя здесь увидеть.", "Tracey: Espere... Franklin? Não esperava você aqui.", "டிரேசி: இரு... பிராங்க்ளின்? உன்னை இங்கே எதிர்பார்க்கவில்லை.", "Tracey: Espera... ¿Franklin? No te esperaba aquí.", "Tracey: Czekaj... Franklin? Nie spodziewałam się ciebie tutaj.", "Tracey: Sabr kon... Franklin? Entezar nadashtam inja bebinamet.", "Tracey: Lahza... Franklin? Ma tawaqaat ashoufak hon.", null, null, null, null, null, null);
        // Franklin's reply in the opening exchange. The lines alternate speakers in the text, but
        // the order they are shown in is decided outside this method.
        AddText("Intro_Franklin_1", "Franklin: Looks like you need help.", "Franklin: Lagta hai tumhy madad ki zarurat hai.", "Franklin: Lagda tenu madad di lorh ae.", "Franklin: Sembra che tu abbia bisogno di aiuto.", "Франклин: Похоже, тебе нужна помощь.", "Franklin: Parece que você precisa de ajuda.", "பிராங்க்ளின்: உனக்கு உதவி தேவை போல் தெரிகிறது.", "Franklin: Parece que necesitas ayuda.", "Franklin: Wygląda na to, że potrzebujesz pomocy.", "Franklin: Be nazar miad komak lazam dari.", "Franklin: Shaklak mehtaja mosaada.", null, null, null, null, null, null);
        // Tracey's answer in the same exchange. The ellipsis after "Yeah" is kept in every slot.
        AddText("Intro_Tracey_3", "Tracey: Yeah... Maybe. Good thing it's you.", "Tracey: Haan... Shayad. Acha hua tum ho.", "Tracey: Haan... Shayad. Changa hoya tu ain.", "Tracey: Sì... Forse. Meno male che sei tu.", "Трейси: Да... Возможно. Хорошо, что это ты.", "Tracey: É... Talvez. Ainda bem que é você.", "டிரேசி: ஆமாம்... இருக்கலாம். நல்லவேளை நீ வந்தாய்.", "Tracey: Sí... Talvez. Menos mal que eres tú.", "Tracey: Tak... Może. Dobrze, że to ty.", "Tracey: Are... Shayad. Khoobe ke toyi.", "Tracey: Eh... Yemken. Mnih enno enta.", null, null, null, null, null, null);
        // Franklin's offer, which ends the back-and-forth before Tracey's thanks.
        AddText("Intro_Franklin_2", "Franklin: Come on, I'll drop you home.", "Franklin: Chalo mein tumhy ghar chor deta hoon.", "Franklin: Chal main tenu ghar chhad dena.", "Franklin: Dai, ti porto a casa.", "Франклин: Пошли, я подброшу тебя домой.", "Franklin: Vamos, eu te levo para casa.", "பிராங்க்ளின்: வா, நான் உன்னை வீட்டில் விடுகிறேன்.", "Franklin: Vamos, te llevo a casa.", "Franklin: Chodź, podrzucę cię do domu.", "Franklin: Bia, miresoonamet khoone.", "Franklin: Yalla, bawasslek al beit.", null, null, null, null, null, null);
        // Last line of the opening conversation's run of keys. The Polish slot uses the casual
        // "Dzięki wielkie".
        AddText("Intro_Tracey_4", "Tracey: Thanks a lot, Franklin.", "Tracey: Bohat shukriya, Franklin.", "Tracey: Bohat shukriya, Franklin.", "Tracey: Grazie mille, Franklin.", "Трейси: Большое спасибо, Франклин.", "Tracey: Muito obrigada, Franklin.", "டிரேசி: மிக்க நன்றி, பிராங்க்ளின்.", "Tracey: Muchas gracias, Franklin.", "Tracey: Dzięki wielkie, Franklin.", "Tracey: Kheili mamnoon, Franklin.", "Tracey: Shukran ktir, Franklin.", null, null, null, null, null, null);
        // Starts the drop-off conversation. Tracey's wish to meet again is written in the feminine
        // form in the slots whose grammar marks gender, such as Polish "Chciałabym".
        AddText("Home_Tracey_1", "Tracey: Thanks... Really. I'd like to meet you again.", "Tracey: Shukriya... Sach mein. Mein tumse dubara milna chahoon gi.", "Tracey: Shukriya... Sach much. Main tenu dubara milna chahangi.", "Tracey: Grazie... Davvero. Vorrei rivederti.", "Трейси: Спасибо... Правда. Я бы хотела встретиться снова.", "Tracey: Obrigada... Sério. Eu gostaria de te ver de novo.", "டிரேசி: நன்றி... உண்மையில். நான் உன்னை மீண்டும் சந்திக்க விரும்புகிறேன்.", "Tracey: Gracias... De verdad. Me gustaría volver a verte.", "Tracey: Dzięki... Naprawdę. Chciałabym się z tobą znowu spotkać.", "Tracey: Mamnoon... Vaghean. Doost daram dobare bebinamet.", "Tracey: Shukran... Anjad. Haba ashoufak tani.", null, null, null, null, null, null);
        // Franklin's reply. No placeholder carries a phone number or name; the call invitation is
        // plain text in every slot.
        AddText("Home_Franklin_1", "Franklin: Anytime. Just call me.", "Franklin: Kisi bhi waqt. Bas call kar dena.", "Franklin: Kadi vi. Bas call kar davi.", "Franklin: Quando vuoi. Chiamami.", "Франклин: В любое время. Просто позвони.", "Franklin: Quando quiser. É só me ligar.", "பிராங்க்ளின்: எப்போது வேண்டுமானாலும். என்னை கூப்பிடு.", "Franklin: Cuando quieras. Solo llámame.", "Franklin: Kiedy tylko chcesz. Po prostu zadzwoń.", "Franklin: Har vaght khasti. Faghat zang bezan.", "Franklin: Ay waqt. Bas rennili.", null, null, null, null, null, null);
        // One-word reply in every slot, keeping the "Tracey: " label as its prefix.
        AddText("Home_Tracey_2", "Tracey: Sure.", "Tracey: Zaroor.", "Tracey: Zaroor.", "Tracey: Certo.", "Трейси: Конечно.", "Tracey: Claro.", "டிரேசி: நிச்சயமாக.", "Tracey: Claro.", "Tracey: Jasne.", "Tracey: Hatman.", "Tracey: Akid.", null, null, null, null, null, null);
        // Narration without a speaker label, unlike the dialogue lines above it.
        AddText("Home_Tracey_Left", "Tracey left.", "Tracey chali gayi.", "Tracey chali gayi.", "Tracey se n'è andata.", "Трейси ушла.", "Tracey saiu.", "டிரேசி சென்றுவிட்டார்.", "Tracey se fue.", "Tracey wyszła.", "Tracey raft.", "Tracey rahat.", null, null, null, null, null, null);

        // Jimmy Taunts
        AddTextList("Jimmy_Taunts",
            new List<string> { "Jimmy: Oh dear Tracey, your last day!", "Jimmy: Say bye bye to your social life!" },
            new List<string> { "Jimmy: Oh Pyari Tracey, Tyra akheri din!", "Jimmy: Apni social life ko bye bye bol do!" },
            new List<string> { "Jimmy: Oh Pyari Tracey, Tera aakhri din!", "Jimmy: Apni social life nu bye bye bol de!" },
            new List<string> { "Jimmy: Oh cara Tracey, il tuo ultimo giorno!", "Jimmy: Di' addio alla tua vita sociale!" },
            new List<string> { "Джимми: О дорогая Трейси, твой последний день!", "Джимми: Попрощайся со своей социальной жизнью!" },
            new List<string> { "Jimmy: Oh querida Tracey, seu último dia!", "Jimmy: Diga adeus à sua vida social!" },
            new List<string> { "ஜிம்மி: ஓ அன்பே டிரேசி, உனது கடைசி நாள்!", "ஜிம்மி: உனது சமூக வாழ்க்கைக்கு விடைபெறு!" },
            new List<string> { "Jimmy: ¡Oh querida Tracey, tu último día!", "Jimmy: ¡Dile adiós a tu vida social!" },
            new List<string> { "Jimmy: O droga Tracey, twój ostatni dzień!", "Jimmy: Pożegnaj się ze swoim życiem towarzyskim!" },
            new List<string> { "Jimmy: Oh Tracey aziz, rooze akharete!", "Jimmy: Ba zendegi ejtemaeit khodahafezi kon!" },
            new List<string> { "Jimmy: Ya Tracey el aziza, akher yom elek!", "Jimmy: Waddi hayatek el ijtima'iya!" },
            null, null, null, null, null, null
        );

        // Dialogues - Jimmy Saga Route
        AddText("Jimmy_Rescue_1", "Tracey: Franklin? Is that you?", "Tracey: Franklin? Tum ho?", "Tracey: Franklin? Tu ain?", "Tracey: Franklin? Sei tu?", "Трейси: Франклин? Это ты?", "Tracey: Franklin? É você?", "டிரேசி: பிராங்க்ளின்? அது நீதானா?", "Tracey: ¿Franklin? ¿Eres tú?", "Tracey: Franklin? To ty?", "Tracey: Franklin? Toyi?", "Tracey: Franklin? Hadha enta?", null, null, null, null, null, null);
        // Part of the Jimmy route's rescue talk. The Jimmy_Taunts pool above gives two
        // interchangeable lines per slot for Jimmy himself, while these single-text keys carry the
        // fixed conversation that follows.
        AddText("Jimmy_Rescue_2", "Franklin: Yeah, it's me. You're safe now.", "Franklin: Haan, mein hoon. Ab tum safe ho.", "Franklin: Haan, main aan. Hun tu safe ain.", "Franklin: Sì, sono io. Ora sei al sicuro.", "Франклин: Да, это я. Теперь ты в безопасности.", "Franklin: Sim, sou eu. Você está segura agora.", "பிராங்க்ளின்: ஆமாம், நான் தான். நீ இப்போது பாதுகாப்பாக இருக்கிறாய்.", "Franklin: Sí, soy yo. Ahora estás a salvo.", "Franklin: Tak, to ja. Jesteś już bezpieczna.", "Franklin: Are, khodamam. Alan amni.", "Franklin: Eh, ana. Enti b aman halla.", null, null, null, null, null, null);
        // Tracey's line reveals why Jimmy turned on her. The exclamation marks are kept in each
        // slot.
        AddText("Jimmy_Rescue_3", "Tracey: Jimmy... he went crazy! He found out about us!", "Tracey: Jimmy... wo pagal ho gaya tha! Usy hamara pata chal gaya!", "Tracey: Jimmy... oh pagal ho gaya si! Ohnu saade baare pata lag gaya!", "Tracey: Jimmy... è impazzito! Ha scoperto di noi!", "Трейси: Джимми... он сошел с ума! Он узнал о нас!", "Tracey: Jimmy... ele enlouqueceu! Ele descobriu sobre nós!", "டிரேசி: ஜிம்மி... அவன் பைத்தியம் பிடித்துவிட்டான்! அவன் நம்மைப் பற்றி கண்டுபிடித்துவிட்டான்!", "Tracey: Jimmy... ¡se volvió loco! ¡Se enteró de lo nuestro!", "Tracey: Jimmy... oszalał! Dowiedział się o nas!", "Tracey: Jimmy... divoone shode bood! Darbare ma fahmid!", "Tracey: Jimmy... jan! Aref anna!", null, null, null, null, null, null);
        // Franklin's reply. The Tamil slot is much longer than the English one, so any display
        // width chosen for English may wrap differently there.
        AddText("Jimmy_Rescue_4", "Franklin: I know. I handled it. He won't bother you now.", "Franklin: Janta hoon. Mein ne sambhal liya. Wo ab tang nahi kare ga.", "Franklin: Mainu pata. Main sambhal leya. Oh hun tang nahi karega.", "Franklin: Lo so. Ho risolto. Non ti darà più fastidio.", "Франклин: Я знаю. Я разобрался. Он тебя больше не побеспокоит.", "Franklin: Eu sei. Eu cuidei disso. Ele não vai te incomodar agora.", "பிராங்க்ளின்: எனக்குத் தெரியும். நான் பார்த்துக்கொண்டேன். அவன் இனி உன்னைத் தொந்தரவு செய்யமாட்டான்.", "Franklin: Lo sé. Me encargué de ello. Ya no te molestará.", "Franklin: Wiem. Załatwiłem to. Już cię nie będzie niepokoił.", "Franklin: Midoonam. Hallesh kardam. Dige aziyatet nemikone.", "Franklin: Ba'ref. Dabbart el mawdou. Ma rah ydayeqek halla.", null, null, null, null, null, null);
        // Tracey's fear is given in the feminine past tense in the Polish and Russian slots,
        // "Bałam się" and "испугалась".
        AddText("Jimmy_Rescue_5", "Tracey: I was scared... thought I was going to die.", "Tracey: Mein dar gayi thi... laga mein mar jaon gi.", "Tracey: Main dar gayi si... laga main mar jaungi.", "Tracey: Avevo paura... pensavo di morire.", "Трейси: Я испугалась... думала, что умру.", "Tracey: Eu estava com medo... pensei que ia morrer.", "டிரேசி: நான் பயந்துவிட்டேன்... நான் இறந்துவிடுவேன் என்று நினைத்தேன்.", "Tracey: Tenía miedo... pensé que iba a morir.", "Tracey: Bałam się... myślałam, że umrę.", "Tracey: Tarside boodam... fekr kardam mimiram.", "Tracey: Kont khayfa... fakart rah amout.", null, null, null, null, null, null);
        // Franklin's line steers the scene toward a doctor, in line with the hospital prompt and
        // bill message earlier.
        AddText("Jimmy_Rescue_6", "Franklin: It's over. Let's go to the doctor.", "Franklin: Khatam ho gaya. Chalo doctor k paas.", "Franklin: Khatam ho gaya. Chal doctor kol.", "Franklin: È finita. Andiamo dal dottore.", "Франклин: Все кончено. Поехали к врачу.", "Franklin: Acabou. Vamos ao médico.", "பிராங்க்ளின்: எல்லாம் முடிந்துவிட்டது. மருத்துவரிடம் செல்வோம்.", "Franklin: Se acabó. Vamos al médico.", "Franklin: To koniec. Chodźmy do lekarza.", "Franklin: Tamoom shod. Bia berim doctor.", "Franklin: Khalas. Yalla al doctor.", null, null, null, null, null, null);
        // Tracey's closing line of the rescue, keeping "please" in English in both South Asian
        // slots.
        AddText("Jimmy_Rescue_7", "Tracey: Just get me out of here, please.", "Tracey: Bas mujhy yahan se nikalo, please.", "Tracey: Bas mainu ethon kadd, please.", "Tracey: Portami via da qui, per favore.", "Трейси: Просто увези меня отсюда, пожалуйста.", "Tracey: Só me tire daqui, por favor.", "டிரேசி: தயவுசெய்து என்னை இங்கிருந்து வெளியேற்று.", "Tracey: Solo sácame de aquí, por favor.", "Tracey: Po prostu zabierz mnie stąd, proszę.", "Tracey: Faghat man ro az inja bebar, lotfan.", "Tracey: Bas tale'ni men hon, pliz.", null, null, null, null, null, null);
        // Opens the Jimmy route's home-arrival lines. The Arabic-romanized slot spells the verb as
        // "anqaztini".
        AddText("Jimmy_Home_1", "Tracey: Thanks for saving me, Franklin.", "Tracey: Bachany ka shukriya, Franklin.", "Tracey: Bachan layi shukriya, Franklin.", "Tracey: Grazie per avermi salvata, Franklin.", "Трейси: Спасибо, что спас меня, Франклин.", "Tracey: Obrigada por me salvar, Franklin.", "டிரேசி: என்னைக் காப்பாற்றியதற்கு நன்றி, பிராங்க்ளின்.", "Tracey: Gracias por salvarme, Franklin.", "Tracey: Dzięki za uratowanie mnie, Franklin.", "Tracey: Mamnoon ke nejatam dadi, Franklin.", "Tracey: Shukran li'annak anqaztini, Franklin.", null, null, null, null, null, null);
        // Refers to Jimmy as Tracey's brother in every slot, which ties the route's dialogue to
        // that family relation.
        AddText("Jimmy_Home_2", "Tracey: Can't believe my brother did this.", "Tracey: Yaqeen nahi aata mere bhai ne ye kiya.", "Tracey: Yaqeen nahi aunda mere bhra ne eh kita.", "Tracey: Non posso credere che mio fratello abbia fatto questo.", "Трейси: Не верится, что мой брат сделал это.", "Tracey: Não acredito que meu irmão fez isso.", "டிரேசி: என் சகோதரன் இதைச் செய்தான் என்பதை நம்ப முடியவில்லை.", "Tracey: No puedo creer que mi hermano hiciera esto.", "Tracey: Nie wierzę, że mój brat to zrobił.", "Tracey: Bavaram nemishe baradaram in karo kard.", "Tracey: Mesh msadqa akhoi aamal hek.", null, null, null, null, null, null);

        // Dialogues - Amanda Saga Route
        AddText("Amanda_Msg_1", "Message from Tracey: Franklin. It's Amanda.", "Message from Tracey: Franklin. Mein Amanda hoon.", "Message from Tracey: Franklin. Main Amanda aan.", "Messaggio da Tracey: Franklin. Sono Amanda.", "Сообщение от Трейси: Франклин. Это Аманда.", "Mensagem de Tracey: Franklin. É a Amanda.", "டிரேசியிடமிருந்து செய்தி: பிராங்க்ளின். இது அமண்டா.", "Mensaje de Tracey: Franklin. Soy Amanda.", "Wiadomość od Tracey: Franklin. Tu Amanda.", "Payam az Tracey: Franklin. Manam Amanda.", "Resala men Tracey: Franklin. Ana Amanda.", null, null, null, null, null, null);
        // Amanda speaks under her own name even though the earlier line of this route frames the
        // texts as coming from Tracey's contact. Every slot keeps the "Amanda: " label.
        AddText("Amanda_Msg_2", "Amanda: I know what you did to Jimmy. You are ruining my daughter.", "Amanda: Mujhy pata hai tum ne Jimmy k sath kya kiya. Tum meri beti kharab kar rahy ho.", "Amanda: Mainu pata tu Jimmy naal ki kita. Tu meri dhee kharab kar reha ain.", "Amanda: So cosa hai fatto a Jimmy. Stai rovinando mia figlia.", "Аманда: Я знаю, что ты сделал с Джимми. Ты губишь мою дочь.", "Amanda: Eu sei o que você fez com Jimmy. Você está arruinando minha filha.", "அமண்டா: நீ ஜிம்மியிடம் என்ன செய்தாய் என்று எனக்குத் தெரியும். நீ என் மகளை சீரழிக்கிறாய்.", "Amanda: Sé lo que le hiciste a Jimmy. Estás arruinando a mi hija.", "Amanda: Wiem, co zrobiłeś Jimmy'emu. Niszczysz moją córkę.", "Amanda: Midoonam ba Jimmy chikar kardi. Dari dokhtaram ro nabood mikoni.", "Amanda: Ba'ref sho aamalt b Jimmy. Am tdammer benti.", null, null, null, null, null, null);
        // Names a place, Murrieta Heights, spelled the same in every Latin-script slot. Russian
        // and Tamil spell it in their own script.
        AddText("Amanda_Msg_3", "Amanda: If you want to see her alive, come to Murrieta Heights. Come alone.", "Amanda: Agar usy zinda dekhna chahty ho, toh Murrieta Heights aao. Akely aana.", "Amanda: Je ohnu zinda dekhna chaunda ain, taan Murrieta Heights aa. Ikalla aavin.", "Amanda: Se vuoi vederla viva, vieni a Murrieta Heights. Vieni da solo.", "Аманда: Если хочешь увидеть ее живой, приезжай в Муррьета-Хайтс. Приезжай один.", "Amanda: Se você quiser vê-la viva, venha para Murrieta Heights. Venha sozinho.", "அமண்டா: அவளை உயிருடன் பார்க்க விரும்பினால், முர்ரிட்டா ஹைட்ஸுக்கு வா. தனியாக வா.", "Amanda: Si quieres verla viva, ven a Murrieta Heights. Ven solo.", "Amanda: Jeśli chcesz zobaczyć ją żywą, przyjedź do Murrieta Heights. Przyjedź sam.", "Amanda: Age mikhay zende bebinish, bia Murrieta Heights. Tanha bia.", "Amanda: Iza baddak tshoufha aysha, ta'a a Murrieta Heights. Ta'a lahalak.", null, null, null, null, null, null);
        // Amanda's single fight-start line, with no list variant, so the same words appear each
        // time this key is used.
        AddText("Amanda_Fight_Start", "Amanda: You destroyed my family!", "Amanda: Tum ne mera khandan tabah kar diya!", "Amanda: Tu mera khandan tabah kar ditta!", "Amanda: Hai distrutto la mia famiglia!", "Аманда: Ты разрушил мою семью!", "Amanda: Você destruiu minha família!", "அமண்டா: நீ என் குடும்பத்தை அழித்துவிட்டாய்!", "Amanda: ¡Destruiste mi familia!", "Amanda: Zniszczyłeś moją rodzinę!", "Amanda: To khanevade man ro nabood kardi!", "Amanda: Enta dammart aelti!", null, null, null, null, null, null);
        // Tracey's question after the Amanda fight. The Tamil and Russian slots keep the question
        // form.
        AddText("Amanda_Rescue_1", "Tracey: Mom... she tried to kill me?", "Tracey: Mom... unhon ne mujhy maarny ki koshish ki?", "Tracey: Mom... ohna ne mainu maaran di koshish kiti?", "Tracey: Mamma... ha cercato di uccidermi?", "Трейси: Мама... она пыталась меня убить?", "Tracey: Mãe... ela tentou me matar?", "டிரேசி: அம்மா... அவள் என்னைக் கொல்ல முயன்றாளா?", "Tracey: Mamá... ¿intentó matarme?", "Tracey: Mamo... próbowała mnie zabić?", "Tracey: Maman... say kard mano bokoshe?", "Tracey: Mama... hawalet teqtolni?", null, null, null, null, null, null);
        // Franklin's justification. The line "There was no choice" is translated idiomatically in
        // each slot, not word for word.
        AddText("Amanda_Rescue_2", "Franklin: She went crazy, Tracey. There was no choice.", "Franklin: Wo pagal ho gayi thi, Tracey. Koi rasta nahi tha.", "Franklin: Oh pagal ho gayi si, Tracey. Koi rasta nahi si.", "Franklin: È impazzita, Tracey. Non c'era scelta.", "Франклин: Она сошла с ума, Трейси. Выбора не было.", "Franklin: Ela enlouqueceu, Tracey. Não tive escolha.", "பிராங்க்ளின்: அவள் பைத்தியம் பிடித்துவிட்டாள், டிரேசி. வேறு வழியில்லை.", "Franklin: Se volvió loca, Tracey. No había opción.", "Franklin: Oszalała, Tracey. Nie było wyboru.", "Franklin: Divoone shode bood, Tracey. Chareyi nabood.", "Franklin: Jannat, Tracey. Ma kan fi hal.", null, null, null, null, null, null);
        // Tracey's disbelief. The Arabic-romanized slot shortens "my own mother" to "ommi".
        AddText("Amanda_Rescue_3", "Tracey: Can't believe it... my own mother.", "Tracey: Yaqeen nahi aata... meri apni maa.", "Tracey: Yaqeen nahi aunda... meri apni maa.", "Tracey: Non ci posso credere... mia madre.", "Трейси: Не могу поверить... моя собственная мать.", "Tracey: Não acredito... minha própria mãe.", "டிரேசி: நம்ப முடியவில்லை... என் சொந்த தாய்.", "Tracey: No puedo creerlo... mi propia madre.", "Tracey: Nie mogę w to uwierzyć... moja własna matka.", "Tracey: Bavaram nemishe... madare khodam.", "Tracey: Mesh msadqa... ommi.", null, null, null, null, null, null);
        // Franklin's line leads toward medical care, like the Jimmy route's doctor line.
        AddText("Amanda_Rescue_4", "Franklin: Let's get you patched up.", "Franklin: Chalo marham patti karwaty hain.", "Franklin: Chal marham patti karwane aan.", "Franklin: Andiamo a farti curare.", "Франклин: Давай подлатаем тебя.", "Franklin: Vamos cuidar de você.", "பிராங்க்ளின்: உன்னை குணப்படுத்துவோம்.", "Franklin: Vamos a curarte.", "Franklin: Opatrzymy cię.", "Franklin: Bia berim darmant konim.", "Franklin: Yalla n'alejek.", null, null, null, null, null, null);
        // Opens the Amanda route's home conversation with Tracey's fear.
        AddText("Amanda_Home_1", "Tracey: I'm scared here, Franklin.", "Tracey: Mujhy yahan dar lag raha hai, Franklin.", "Tracey: Mainu ethe dar lag reha ae, Franklin.", "Tracey: Ho paura qui, Franklin.", "Трейси: Мне страшно здесь, Франклин.", "Tracey: Estou com medo aqui, Franklin.", "டிரேசி: எனக்கு இங்கே பயமாக இருக்கிறது, பிராங்க்ளின்.", "Tracey: Tengo miedo aquí, Franklin.", "Tracey: Boję się tu, Franklin.", "Tracey: Inja mitarsam, Franklin.", "Tracey: Ana khayfa hon, Franklin.", null, null, null, null, null, null);
        // Franklin's promise. The feminine "safe" form appears where the language marks gender,
        // such as Polish "bezpieczna".
        AddText("Amanda_Home_2", "Franklin: I promise you'll be safe.", "Franklin: Mein wada karta hoon tum safe raho gi.", "Franklin: Main wada karda tu safe rahengi.", "Franklin: Ti prometto che sarai al sicuro.", "Франклин: Обещаю, ты будешь в безопасности.", "Franklin: Prometo que você estará segura.", "பிராங்க்ளின்: நீ பாதுகாப்பாக இருப்பாய் என்று நான் உறுதியளிக்கிறேன்.", "Franklin: Prometo que estarás a salvo.", "Franklin: Obiecuję, że będziesz bezpieczna.", "Franklin: Ghol midam ke amni.", "Franklin: Bu'edek rah tkouni b aman.", null, null, null, null, null, null);

        // Dialogues - Michael Saga Route
        AddText("Michael_Msg_1", "Message from Tracey: Franklin! Help!", "Message from Tracey: Franklin! Bachao!", "Message from Tracey: Franklin! Bachao!", "Messaggio da Tracey: Franklin! Aiuto!", "Сообщение от Трейси: Франклин! Помоги!", "Mensagem de Tracey: Franklin! Socorro!", "டிரேசியிடமிருந்து செய்தி: பிராங்க்ளின்! உதவி!", "Mensaje de Tracey: ¡Franklin! ¡Ayuda!", "Wiadomość od Tracey: Franklin! Pomocy!", "Payam az Tracey: Franklin! Komak!", "Resala men Tracey: Franklin! Sa'edni!", null, null, null, null, null, null);
        // The message opens with "Tracey:" even though the previous key already framed it as a
        // message from her. Both labels appear if the two are shown in sequence, because each
        // string carries its own prefix.
        AddText("Michael_Msg_2", "Tracey: He found out! He's crazy! He's trying to kill me. I'm stuck!", "Tracey: Usy pata chal gaya! Wo pagal hai! Wo mujhy maarny ki koshish kar raha hai. Mein phans gayi hoon!", "Tracey: Ohnu pata lag gaya! Oh pagal ae! Oh mainu maaran di koshish kar reha ae. Main phans gayi aan!", "Tracey: Ha scoperto tutto! È pazzo! Sta cercando di uccidermi. Sono bloccata!", "Трейси: Он узнал! Он сумасшедший! Он пытается убить меня. Я в ловушке!", "Tracey: Ele descobriu! Ele é louco! Ele está tentando me matar. Estou presa!", "டிரேசி: அவர் கண்டுபிடித்துவிட்டார்! அவர் பைத்தியம்! அவர் என்னைக் கொல்ல முயற்சிக்கிறார். நான் மாட்டிக்கொண்டேன்!", "Tracey: ¡Se enteró! ¡Está loco! Intenta matarme. ¡Estoy atrapada!", "Tracey: Dowiedział się! Jest szalony! Próbuje mnie zabić. Utknęłam!", "Tracey: Fahmid! Divoone shode! Dare say mikone mano bokoshe. Gir oftadam!", "Tracey: Aref! Jann! Am yhawel yeqtolni. Ana alqana!", null, null, null, null, null, null);
        // Ends Tracey's plea with two separate instructions, kill and come home, in every slot.
        AddText("Michael_Msg_3", "Tracey: He's going for a business deal. Kill him! Come home!", "Tracey: Wo business deal k liye ja raha hai. Usy maar do! Ghar aao!", "Tracey: Oh business deal layi ja reha ae. Ohnu maar de! Ghar aa!", "Tracey: Sta andando a un affare. Uccidilo! Vieni a casa!", "Трейси: Он едет на сделку. Убей его! Приезжай домой!", "Tracey: Ele está indo para um negócio. Mate-o! Venha para casa!", "டிரேசி: அவர் ஒரு வணிக ஒப்பந்தத்திற்கு செல்கிறார். அவரைக் கொல்! வீட்டிற்கு வா!", "Tracey: Va a un negocio. ¡Mátalo! ¡Ven a casa!", "Tracey: Jedzie na spotkanie biznesowe. Zabij go! Wracaj do domu!", "Tracey: Dare mire baraye ye gharardad kari. Bokoshesh! Bia khoone!", "Tracey: Rayeh a safqa shoghol. Oqtoloh! Ta'a al beit!", null, null, null, null, null, null);

        // Michael Face-to-Face
        AddText("Michael_Chase_1", "Michael: What the hell, Franklin!", "Michael: Aysi ki tysi, Franklin!", "Michael: Ki bakwaas ae, Franklin!", "Michael: Che diavolo, Franklin!", "Майкл: Какого черта, Франклин!", "Michael: Que diabos, Franklin!", "மைக்கேல்: என்ன நரகம், பிராங்க்ளின்!", "Michael: ¡Qué demonios, Franklin!", "Michael: Co do diabła, Franklin!", "Michael: Che khar Franklin!", "Michael: Sho Hadha Franklin!", null, null, null, null, null, null);
        // Holds strong profanity in most slots, matching the English. Changing its tone means
        // editing every slot, not just the first.
        AddText("Michael_Chase_2", "Michael: Motherfucker! You had an affair with my daughter!", "Michael: Kuti ka bachy, tuny myri byti ka sath chaker chlaya!", "Michael: Kutti da bacha, tu meri dhee de naal chakkar chalaya!", "Michael: Figlio di puttana, hai avuto una relazione con mia figlia!", "Майкл: Ублюдок! У тебя был роман с моей дочерью!", "Michael: Filho da puta! Você teve um caso com minha filha!", "மைக்கேல்: தாயோளி! என் மகளுடன் உனக்கு தொடர்பு இருந்ததா!", "Michael: ¡Hijo de puta! ¡Tuviste una aventura con mi hija!", "Michael: Skurwysynu! Miałeś romans z moją córką!", "Michael: Ashghal! Ba dokhtaram rabete dashti!", "Michael: Ya kalb! Kan andak alaqah ma benti!", null, null, null, null, null, null);
        // One of three accusations in a row. The next key accuses Franklin of killing Michael's
        // wife instead of his son.
        AddText("Michael_Chase_3", "Michael: You killed my son!", "Michael: Tuny myry byty ko maar dia!", "Michael: Tu mere putt nu maar ditta!", "Michael: Hai ucciso mio figlio!", "Майкл: Ты убил моего сына!", "Michael: Você matou meu filho!", "மைக்கேல்: நீ என் மகனைக் கொன்றுவிட்டாய்!", "Michael: ¡Mataste a mi hijo!", "Michael: Zabiłeś mojego syna!", "Michael: Pesaram ro koshti!", "Michael: Qatalt ebni!", null, null, null, null, null, null);
        // Companion to the son line. Which accusation is spoken is chosen outside this method.
        AddText("Michael_Chase_4", "Michael: You killed my wife!", "Michael: Tuny myri biwi ko maar dia!", "Michael: Tu meri vohti nu maar ditta!", "Michael: Hai ucciso mia moglie!", "Майкл: Ты убил мою жену!", "Michael: Você matou minha esposa!", "மைக்கேல்: நீ என் மனைவியைக் கொன்றுவிட்டாய்!", "Michael: ¡Mataste a mi mujer!", "Michael: Zabiłeś moją żonę!", "Michael: Zanam ro koshti!", "Michael: Qatalt marti!", null, null, null, null, null, null);
        // Franklin's single retort closing the chase exchange.
        AddText("Michael_Chase_5", "Franklin: Now your turn!", "Franklin: Ab tyri bari saale!", "Franklin: Hun teri vaari saaleya!", "Franklin: Ora tocca a te!", "Франклин: Теперь твоя очередь!", "Franklin: Agora é sua vez!", "பிராங்க்ளின்: இப்போது உனது முறை!", "Franklin: ¡Ahora es tu turno!", "Franklin: Teraz twoja kolej!", "Franklin: Hala nobate toe!", "Franklin: Halla dorak!", null, null, null, null, null, null);
        // Michael's line when the chase breaks off. Its wording implies he survives the moment,
        // unlike the kill-confirmation subtitle.
        AddText("Michael_Crash", "Michael: Damn it! This isn't over yet!", "Michael: Lanat ho! Ye abhi khatam nahi hua!", "Michael: Lanat hove! Eh aje khatam nahi hoya!", "Michael: Dannazione! Non è ancora finita!", "Майкл: Проклятье! Это еще не конец!", "Michael: Droga! Isso ainda não acabou!", "மைக்கேல்: ச்சே! இது இன்னும் முடியவில்லை!", "Michael: ¡Maldición! ¡Esto no ha terminado!", "Michael: Cholera! To jeszcze nie koniec!", "Michael: Lanat! Hanooz tamoom nashode!", "Michael: Tabban! Lessa ma khlesna!", null, null, null, null, null, null);
        // Opens the Michael route's rescue conversation with Tracey asking for confirmation.
        AddText("Michael_Rescue_1", "Tracey: He's gone... right?", "Tracey: Wo chala gaya... hai na?", "Tracey: Oh chala gaya... hai na?", "Tracey: Se n'è andato... vero?", "Трейси: Его больше нет... правда?", "Tracey: Ele se foi... certo?", "டிரேசி: அவர் போய்விட்டார்... இல்லையா?", "Tracey: Se ha ido... ¿verdad?", "Tracey: Odszedł... prawda?", "Tracey: Raft... na?", "Tracey: Rah... sah?", null, null, null, null, null, null);
        AddText("Michael_Rescue_2", "Franklin: Had to be done, Tracey.", "Franklin: Ye karna hi tha, Tracey.", "Franklin: Eh karna hi si, Tracey.", "Franklin: Doveva essere fatto, Tracey.", "Франклин: Это нужно было сделать, Трейси.", "Franklin: Tinha que ser feito, Tracey.", "பிராங்க்ளின்: இதைச் செய்தாக வேண்டும், டிரேசி.", "Franklin: Tenía que hacerse, Tracey.", "Franklin: Musiałem to zrobić, Tracey.", "Franklin: Bayad anjam mishod, Tracey.", "Franklin: Kan lazim ysir, Tracey.", null, null, null, null, null, null);
        // Tracey's line states she is alone now. The feminine forms are kept where grammar marks
        // gender.
        AddText("Michael_Rescue_3", "Tracey: I'm all alone now.", "Tracey: Mein ab bilkul akeli hoon.", "Tracey: Main hun bilkul ikalli aan.", "Tracey: Sono tutta sola ora.", "Трейси: Теперь я совсем одна.", "Tracey: Estou sozinha agora.", "டிரேசி: நான் இப்போது தனியாக இருக்கிறேன்.", "Tracey: Ahora estoy completamente sola.", "Tracey: Jestem teraz zupełnie sama.", "Tracey: Alan dige kamelan tanham.", "Tracey: Ana wahidi halla.", null, null, null, null, null, null);
        // Franklin's promise back to her. "Promise" closes the line in every slot.
        AddText("Michael_Rescue_4", "Franklin: You won't be alone for long. Promise.", "Franklin: Tum zyada dair akeli nahi raho gi. Wada.", "Franklin: Tu zyada der ikalli nahi rahengi. Wada.", "Franklin: Non sarai sola a lungo. Promesso.", "Франклин: Ты не будешь долго одна. Обещаю.", "Franklin: Você não ficará sozinha por muito tempo. Prometo.", "பிராங்க்ளின்: நீ நீண்ட காலம் தனியாக இருக்க மாட்டாய். சத்தியம்.", "Franklin: No estarás sola por mucho tiempo. Lo prometo.", "Franklin: Nie będziesz długo sama. Obiecuję.", "Franklin: Ziad tanha nemimooni. Ghol midam.", "Franklin: Ma rah tkouni wahide ktir. Wa'ad.", null, null, null, null, null, null);
        // The Michael route's home line has only one key, while the Jimmy and Amanda routes each
        // have two.
        AddText("Michael_Home_1", "Tracey: Don't know what I'd do without you.", "Tracey: Pata nahi tumhary bina kya karti.", "Tracey: Pata nahi tere bina ki kardi.", "Tracey: Non so cosa farei senza di te.", "Трейси: Не знаю, что бы я без тебя делала.", "Tracey: Não sei o que faria sem você.", "டிரேசி: நீ இல்லாமல் நான் என்ன செய்வேன் என்று தெரியவில்லை.", "Tracey: No sé qué haría sin ti.", "Tracey: Nie wiem, co bym bez ciebie zrobiła.", "Tracey: Nemidoonam bedoone to chikar mikardam.", "Tracey: Ma ba'ref sho kont aamalt bedounak.", null, null, null, null, null, null);

        // Dialogues - Date Activities
        AddTextList("Activity_Invites",
            new List<string> { "Hey, wanna go for {ACT}?", "Yo, let's hang out. Mood for {ACT}." },
            new List<string> { "Hey, mujy {ACT} jana ha, ly chlo gy?", "Yo, aao ghumty hain. {ACT} ka mood hai." },
            new List<string> { "Hey, mainu {ACT} jana ae, lai chalenga?", "Yo, aao ghumne aan. {ACT} da mood ae." },
            new List<string> { "Ehi, vuoi andare a {ACT}?", "Yo, usciamo. Ho voglia di {ACT}." },
            new List<string> { "Эй, хочешь пойти на {ACT}?", "Йо, давай потусим. Настроение для {ACT}." },
            new List<string> { "Ei, quer ir para {ACT}?", "Ei, vamos sair. Clima para {ACT}." },
            new List<string> { "ஏய், {ACT} செல்ல விரும்புகிறாயா?", "யோ, வெளியே செல்லலாம். {ACT} மனநிலையில்." },
            new List<string> { "Oye, ¿quieres ir a {ACT}?", "Yo, salgamos. Ganas de {ACT}." },
            new List<string> { "Hej, chcesz iść na {ACT}?", "Jo, wyskoczmy gdzieś. Mam ochotę na {ACT}." },
            new List<string> { "Hey, mikhay berim {ACT}?", "Yo, bia berim biroon. Hese {ACT} hast." },
            new List<string> { "Hey, baddak nrouh {ACT}?", "Yo, yalla notla. Jay a bali {ACT}." },
            null, null, null, null, null, null
        );

        // Each line holds a literal {ACT} token, as the Activity_Invites pool above does, spelled
        // identically in every slot and every list entry. Whatever fills it can find the same
        // token in any language. Each slot here carries two lines, so the second line in English
        // matches the second line in any other slot.
        AddTextList("Random_Invites",
            new List<string> { "Hey, I'm bored. Let's go {ACT}?", "Free? Let's go {ACT}." },
            new List<string> { "Hey, mein bored hoon. {ACT} chaly?", "Free ho? Chalo {ACT} chalty hain." },
            new List<string> { "Hey, main bore ho rahi aan. {ACT} chaliye?", "Free ain? Chal {ACT} chaliye." },
            new List<string> { "Ehi, mi annoio. Andiamo a {ACT}?", "Libero? Andiamo a {ACT}." },
            new List<string> { "Эй, мне скучно. Пойдем на {ACT}?", "Свободен? Пойдем на {ACT}." },
            new List<string> { "Ei, estou entediada. Vamos para {ACT}?", "Livre? Vamos para {ACT}." },
            new List<string> { "ஏய், எனக்கு சலிப்பாக இருக்கிறது. {ACT} செல்லலாமா?", "இலவசமா? {ACT} செல்லலாம்." },
            new List<string> { "Oye, estoy aburrida. ¿Vamos a {ACT}?", "¿Libre? Vamos a {ACT}." },
            new List<string> { "Hej, nudzę się. Chodźmy na {ACT}?", "Wolny? Chodźmy na {ACT}." },
            new List<string> { "Hey, hoselem sar rafte. Berim {ACT}?", "Bikari? Berim {ACT}." },
            new List<string> { "Hey, zahqana. Nrouh {ACT}?", "Fadi? Nrouh {ACT}." },
            null, null, null, null, null, null
        );

        // One line per slot. A list of length one still goes through AddTextList, so this key is
        // kept with the other pools, not with the single-text keys.
        AddTextList("Sneak_Invites",
            new List<string> { "I'm alone. Sneak in?" },
            new List<string> { "Akeli hoon. Chup k aa jao?" },
            new List<string> { "Ikalli aan. Chup ke aa ja?" },
            new List<string> { "Sono sola. Entri di nascosto?" },
            new List<string> { "Я одна. Проберешься?" },
            new List<string> { "Estou sozinha. Entra escondido?" },
            new List<string> { "நான் தனியாக இருக்கிறேன். உள்ளே பதுங்கி வருகிறாயா?" },
            new List<string> { "Estoy sola. ¿Entras a escondidas?" },
            new List<string> { "Jestem sama. Wkradniesz się?" },
            new List<string> { "Tanham. Miay too?" },
            new List<string> { "Ana lahali. Todkhol?" },
            null, null, null, null, null, null
        );

        // Counterpart of the plain sneak invite, mentioning sleeping parents. It also has one line
        // per slot.
        AddTextList("Sneak_Invites_Michael",
            new List<string> { "Parents sleeping. Come over?" },
            new List<string> { "Maa Baap so rahy hain. Aa jao?" },
            new List<string> { "Maa Peo so rahe ne. Aa ja?" },
            new List<string> { "I miei dormono. Vieni?" },
            new List<string> { "Родители спят. Приходи?" },
            new List<string> { "Pais dormindo. Vem?" },
            new List<string> { "பெற்றோர் தூங்குகிறார்கள். வருகிறாயா?" },
            new List<string> { "Mis padres duermen. ¿Vienes?" },
            new List<string> { "Rodzice śpią. Wpadniesz?" },
            new List<string> { "Maman baba khaban. Miay?" },
            new List<string> { "Ahli naymin. Tiji?" },
            null, null, null, null, null, null
        );

        // Tracey's reply after a sneak invite is accepted. It is a single text, not a list, so it
        // never varies.
        AddText("Sneak_Accept", "Tracey: Hurry up!", "Tracey: Jaldi karo!", "Tracey: Jaldi kar!", "Tracey: Sbrigati!", "Трейси: Поторопись!", "Tracey: Se apresse!", "டிரேசி: சீக்கிரம்!", "Tracey: ¡Date prisa!", "Tracey: Pospiesz się!", "Tracey: Ajale kon!", "Tracey: Yalla bsor'a!", null, null, null, null, null, null);
        // Tracey's reply after a refusal. The dismissive tone is kept in each slot, for example
        // "Mohem nist" in the Persian-romanized slot.
        AddText("Sneak_Reject", "Tracey: Fine. Whatever.", "Tracey: Theek hai. Jo bhi.", "Tracey: Theek ae. Jo vi.", "Tracey: Bene. Come vuoi.", "Трейси: Ладно. Неважно.", "Tracey: Tudo bem. Tanto faz.", "டிரேசி: சரி. எதுவாக இருந்தாலும்.", "Tracey: Bien. Lo que sea.", "Tracey: Dobra. Nieważne.", "Tracey: Bashe. Mohem nist.", "Tracey: Mashi. Ma farqat.", null, null, null, null, null, null);

        // Two in-room lines per slot. Their order matches across slots: the "glad you're here"
        // line comes first and the "quiet" line second in all of them.
        AddTextList("Sneak_Dialogues",
            new List<string> { "Tracey: I'm glad you're here.", "Tracey: It's so quiet." },
            new List<string> { "Tracey: Acha hua tum aa gaye.", "Tracey: Kitni khamoshi hai." },
            new List<string> { "Tracey: Changa hoya tu aa gaya.", "Tracey: Kinni shanti hai." },
            new List<string> { "Tracey: Sono contenta che tu sia qui.", "Tracey: C'è così tanto silenzio." },
            new List<string> { "Трейси: Я рада, что ты здесь.", "Трейси: Так тихо." },
            new List<string> { "Tracey: Estou feliz que você esteja aqui.", "Tracey: Está tão quieto." },
            new List<string> { "டிரேசி: நீ இங்கு வந்ததில் மகிழ்ச்சி.", "டிரேசி: மிகவும் அமைதியாக இருக்கிறது." },
            new List<string> { "Tracey: Me alegro de que estés aquí.", "Tracey: Está muy tranquilo." },
            new List<string> { "Tracey: Cieszę się, że tu jesteś.", "Tracey: Jest tak cicho." },
            new List<string> { "Tracey: Khoshhalam oomadi.", "Tracey: Kheili sakete." },
            new List<string> { "Tracey: Mabsouta annak hon.", "Tracey: Ktir hodo." },
            null, null, null, null, null, null
        );

        // Variant of the in-room pool in which Tracey worries about her father. It has two lines
        // per slot, in the same order as the pool above.
        AddTextList("Sneak_Dialogues_Michael",
            new List<string> { "Tracey: Think Dad suspects?", "Tracey: Why do we always have to hide?" },
            new List<string> { "Tracey: Tumhy lagta hai Dad ko shak hai?", "Tracey: Humein hamesha chupna kyun parta hai?" },
            new List<string> { "Tracey: Tenu lagda Dad nu shak ae?", "Tracey: Sanu hamesha chupna kyun painda ae?" },
            new List<string> { "Tracey: Pensi che papà sospetti?", "Tracey: Perché dobbiamo sempre nasconderci?" },
            new List<string> { "Трейси: Думаешь, папа подозревает?", "Трейси: Почему нам всегда приходится прятаться?" },
            new List<string> { "Tracey: Acha que o papai suspeita?", "Tracey: Por que sempre temos que nos esconder?" },
            new List<string> { "டிரேசி: அப்பா சந்தேகப்படுகிறார் என்று நினைக்கிறாயா?", "டிரேசி: நாம் ஏன் எப்போதும் ஒளிந்து கொள்ள வேண்டும்?" },
            new List<string> { "Tracey: ¿Crees que papá sospecha?", "Tracey: ¿Por qué siempre tenemos que escondernos?" },
            new List<string> { "Tracey: Myślisz, że tata podejrzewa?", "Tracey: Dlaczego zawsze musimy się ukrywać?" },
            new List<string> { "Tracey: Fekr mikoni baba shak karde?", "Tracey: Chera hamishe bayad ghaem shim?" },
            new List<string> { "Tracey: Betzon baba shak?", "Tracey: Leish dayman lazim netkhabba?" },
            null, null, null, null, null, null
        );

        // Narration with no speaker prefix and no color token, announcing that Michael spotted the
        // player.
        AddText("Sneak_Caught", "Michael saw you!", "Michael ne dekh liya!", "Michael ne dekh leya!", "Michael ti ha visto!", "Майкл увидел тебя!", "Michael te viu!", "மைக்கேல் உன்னைப் பார்த்துவிட்டார்!", "¡Michael te vio!", "Michael cię zobaczył!", "Michael didet!", "Michael shafak!", null, null, null, null, null, null);

        // Franklin's reply to an invite. It is a single text, so it never varies, unlike Tracey's
        // accept pool further below.
        AddText("Activity_Accept", "Franklin: Okay, I'm coming.", "Franklin: Theek hai, mein aata hoon.", "Franklin: Theek ae, main auna.", "Franklin: Ok, arrivo.", "Франклин: Хорошо, я иду.", "Franklin: Ok, estou indo.", "பிராங்க்ளின்: சரி, நான் வருகிறேன்.", "Franklin: Vale, ya voy.", "Franklin: Dobra, idę.", "Franklin: Bashe, daram miam.", "Franklin: Mashi, jay.", null, null, null, null, null, null);
        // Franklin's refusal, in the same form. The two South Asian slots use different words for
        // "now", "Abhi" and "Hune".
        AddText("Activity_Reject", "Franklin: Not right now.", "Franklin: Abhi nahi.", "Franklin: Hune nahi.", "Franklin: Non ora.", "Франклин: Не сейчас.", "Franklin: Agora não.", "பிராங்க்ளின்: இப்போது இல்லை.", "Franklin: Ahora no.", "Franklin: Nie teraz.", "Franklin: Alan na.", "Franklin: Mesh halla.", null, null, null, null, null, null);

        // Night refusal pool with one line per slot. The "lol" ending is kept in every language,
        // including the Cyrillic and Tamil slots.
        AddTextList("Night_Excuses",
            new List<string> { "Franklin, are you drunk? It's late! Go sleep lol." },
            new List<string> { "Franklin, pi rakhi hai kya? Dair ho gayi hai! So jao lol." },
            new List<string> { "Franklin, peeti hoyi ae? Der ho gayi ae! So ja lol." },
            new List<string> { "Franklin, sei ubriaco? È tardi! Vai a dormire lol." },
            new List<string> { "Франклин, ты пьян? Поздно уже! Иди спать лол." },
            new List<string> { "Franklin, você está bêbado? É tarde! Vá dormir lol." },
            new List<string> { "பிராங்க்ளின், நீ குடித்திருக்கிறாயா? தாமதமாகிவிட்டது! போய் தூங்கு lol." },
            new List<string> { "Franklin, ¿estás borracho? ¡Es tarde! Vete a dormir lol." },
            new List<string> { "Franklin, jesteś pijany? Jest późno! Idź spać lol." },
            new List<string> { "Franklin, masti? Dire! Boro bekhab lol." },
            new List<string> { "Franklin, sakran? Mta'akher! Rouh nam lol." },
            null, null, null, null, null, null
        );

        // Night refusal variant naming Tracey's father with a bat. It has one line per slot, as
        // its plain counterpart does.
        AddTextList("Night_Excuses_Michael",
            new List<string> { "My dad is walking around with a bat. Bad time!" },
            new List<string> { "Mera baap bat le kar ghoom raha hai. Ghalat time!" },
            new List<string> { "Mera peo bat lai ke ghum reha ae. Ghalat time!" },
            new List<string> { "Mio padre gira con una mazza. Brutto momento!" },
            new List<string> { "Мой отец ходит с битой. Плохое время!" },
            new List<string> { "Meu pai está andando por aí com um taco. Péssima hora!" },
            new List<string> { "என் அப்பா பேட்டுடன் சுற்றி வருகிறார். மோசமான நேரம்!" },
            new List<string> { "Mi padre anda por ahí con un bate. ¡Mal momento!" },
            new List<string> { "Mój tata chodzi z kijem. Zły moment!" },
            new List<string> { "Babam dare ba choob baseball migarde. Vaghte badie!" },
            new List<string> { "Aboy am ylef ma'o bat. Waqt sayye!" },
            null, null, null, null, null, null
        );

        // General refusal pool with one short line per slot, kept as a list so it sits alongside
        // the other excuse pools.
        AddTextList("General_Excuses",
            new List<string> { "I'm busy, sorry!" },
            new List<string> { "Mein busy hoon, sorry!" },
            new List<string> { "Main busy aan, sorry!" },
            new List<string> { "Sono occupata, scusa!" },
            new List<string> { "Я занята, извини!" },
            new List<string> { "Estou ocupada, desculpe!" },
            new List<string> { "நான் பிஸியாக இருக்கிறேன், மன்னிக்கவும்!" },
            new List<string> { "¡Estoy ocupada, lo siento!" },
            new List<string> { "Jestem zajęta, przepraszam!" },
            new List<string> { "Saram sholooghe, bebakhshid!" },
            new List<string> { "Mashghoula, sorry!" },
            null, null, null, null, null, null
        );

        // Shortest refusal here, a single question per slot. The Arabic-romanized slot reads "Ma
        // baba, ba'den?".
        AddTextList("General_Excuses_Michael",
            new List<string> { "With Dad, later?" },
            new List<string> { "Dad k sath hoon, baad mein?" },
            new List<string> { "Dad naal aan, baad ch?" },
            new List<string> { "Con papà, dopo?" },
            new List<string> { "С папой, позже?" },
            new List<string> { "Com o papai, mais tarde?" },
            new List<string> { "அப்பாவுடன், பிறகு?" },
            new List<string> { "¿Con papá, luego?" },
            new List<string> { "Z tatą, później?" },
            new List<string> { "Ba babam hastam, badan?" },
            new List<string> { "Ma baba, ba'den?" },
            null, null, null, null, null, null
        );

        // Tracey's acceptance pool, with two lines per slot. The first asks to be picked up and
        // the second says she is ready, in the same order in every slot.
        AddTextList("Activity_Accepts",
            new List<string> { "Sure! Pick me up.", "Sounds fun! I'm ready." },
            new List<string> { "Zaroor! Pick kar lo.", "Maza aaye ga! Mein tayar hoon." },
            new List<string> { "Zaroor! Pick kar lai.", "Maza aauga! Main tayar aan." },
            new List<string> { "Certo! Passami a prendere.", "Sembra divertente! Sono pronta." },
            new List<string> { "Конечно! Заезжай за мной.", "Звучит весело! Я готова." },
            new List<string> { "Claro! Me pegue.", "Parece divertido! Estou pronta." },
            new List<string> { "நிச்சயமாக! என்னை அழைத்துச் செல்.", "வேடிக்கையாக இருக்கிறது! நான் தயார்." },
            new List<string> { "¡Claro! Recógeme.", "¡Suena divertido! Estoy lista." },
            new List<string> { "Jasne! Odbierz mnie.", "Brzmi fajnie! Jestem gotowa." },
            new List<string> { "Hatman! Bia donbalam.", "Bahale! Man amadam." },
            new List<string> { "Akid! Morr alayi.", "Shaklo hilo! Ana jahza." },
            null, null, null, null, null, null
        );

        // Two post-movie reactions per slot, one positive and one puzzled. They keep the same
        // order across slots so they pair up by position.
        AddTextList("Movie_Reviews",
            new List<string> { "Movie was awesome!", "Didn't understand the ending." },
            new List<string> { "Movie zabardast thi!", "Ending samajh nahi aayi." },
            new List<string> { "Movie zabardast si!", "Ending samajh nahi aayi." },
            new List<string> { "Il film era fantastico!", "Non ho capito il finale." },
            new List<string> { "Фильм был потрясающий!", "Не поняла концовку." },
            new List<string> { "O filme foi incrível!", "Não entendi o final." },
            new List<string> { "படம் அருமையாக இருந்தது!", "முடிவு புரியவில்லை." },
            new List<string> { "¡La película fue increíble!", "No entendí el final." },
            new List<string> { "Film był niesamowity!", "Nie zrozumiałam zakończenia." },
            new List<string> { "Film ali bood!", "Akharesho nafahmidam." },
            new List<string> { "El film kan rawea!", "Ma fhemt el nihaya." },
            null, null, null, null, null, null
        );

        // Two tired lines per slot, both asking to go home. The second softens the request with
        // "please" in most slots.
        AddTextList("Tired_Messages",
            new List<string> { "I'm tired, let's go home.", "My feet hurt. Home please." },
            new List<string> { "Thak gayi hoon, ghar chalo.", "Paon dukh rahy hain. Ghar chalo." },
            new List<string> { "Thak gayi aan, ghar chal.", "Pair dukh rahe ne. Ghar chal." },
            new List<string> { "Sono stanca, andiamo a casa.", "Mi fanno male i piedi. Casa per favore." },
            new List<string> { "Я устала, поехали домой.", "Ноги болят. Домой, пожалуйста." },
            new List<string> { "Estou cansada, vamos para casa.", "Meus pés doem. Casa, por favor." },
            new List<string> { "நான் சோர்வாக இருக்கிறேன், வீட்டிற்கு செல்லலாம்.", "என் கால்கள் வலிக்கின்றன. வீடு தயவுசெய்து." },
            new List<string> { "Estoy cansada, vamos a casa.", "Me duelen los pies. A casa, por favor." },
            new List<string> { "Jestem zmęczona, chodźmy do domu.", "Bolą mnie stopy. Do domu, proszę." },
            new List<string> { "Khaste am, berim khoone.", "Paham dard mikone. Khoone lotfan." },
            new List<string> { "Te'ebt, yalla al beit.", "Rejlayi byoujaouni. Al beit pliz." },
            null, null, null, null, null, null
        );

        // Long Drive & JetSki
        AddText("LongDrive_Start", "Tracey: Let's just drive for a bit.", "Tracey: Chalo bas thori driving karty hain.", "Tracey: Chal bas thori driving karde aan.", "Tracey: Guidiamo solo per un po'.", "Трейси: Давай просто покатаемся немного.", "Tracey: Vamos apenas dirigir um pouco.", "டிரேசி: நாம் சிறிது நேரம் ஓட்டலாம்.", "Tracey: Conduzcamos un rato.", "Tracey: Po prostu przejedźmy się chwilę.", "Tracey: Bia yekam ranandegi konim.", "Tracey: Yalla nsouq shway.", null, null, null, null, null, null);
        // Tracey's single opening line for a long drive. It has no {ACT} token because the
        // activity is fixed by the key.
        AddText("Ride_After", "After the ride!", "Ride k baad!", "Ride de baad!", "Dopo il giro!", "После поездки!", "Depois do passeio!", "சவாரிக்கு பிறகு!", "¡Después del paseo!", "Po przejażdżce!", "Bad az savari!", "Ba'd el laffe!", null, null, null, null, null, null);
        // Narration without a speaker label, like the "Tracey left." line. The exclamation mark is
        // kept in every slot.
        AddText("Ride_Fun", "Tracey: That was so fun!", "Tracey: Bohat maza aya!", "Tracey: Bohat maza aya!", "Tracey: È stato divertentissimo!", "Трейси: Это было так весело!", "Tracey: Foi tão divertido!", "டிரேசி: அது மிகவும் வேடிக்கையாக இருந்தது!", "Tracey: ¡Fue muy divertido!", "Tracey: To było takie zabawne!", "Tracey: Kheili hal dad!", "Tracey: Kan ktir hilo!", null, null, null, null, null, null);
        // Tracey's reaction after a ride, sharing the exclamation style of the line above.
        AddText("JetSki_Start", "Enjoy the ride!", "Ride ka maza lo!", "Ride da maza lai!", "Goditi il giro!", "Наслаждайтесь поездкой!", "Aproveite o passeio!", "சவாரியை அனுபவிக்கவும்!", "¡Disfruta el paseo!", "Ciesz się przejażdżką!", "Az savari lezat bebar!", "Estamte bel laffe!", null, null, null, null, null, null);

        // Date Ending
        AddText("Date_End_1", "Tracey: That was great, Franklin.", "Tracey: Bohat acha tha, Franklin.", "Tracey: Bohat vadhiya si, Franklin.", "Tracey: È stato fantastico, Franklin.", "Трейси: Это было здорово, Франклин.", "Tracey: Foi ótimo, Franklin.", "டிரேசி: அது நன்றாக இருந்தது, பிராங்க்ளின்.", "Tracey: Eso fue genial, Franklin.", "Tracey: Było świetnie, Franklin.", "Tracey: Ali bood, Franklin.", "Tracey: Kan rawea, Franklin.", null, null, null, null, null, null);
        // Short narration encouraging the player at the start of a jet ski ride.
        AddText("Date_End_2", "Franklin: Yeah, let's do it again.", "Franklin: Haan, phir karein gy.", "Franklin: Haan, phir karange.", "Franklin: Sì, facciamolo di nuovo.", "Франклин: Да, давай повторим.", "Franklin: Sim, vamos fazer de novo.", "பிராங்க்ளின்: ஆமாம், மீண்டும் செய்வோம்.", "Franklin: Sí, hagámoslo de nuevo.", "Franklin: Tak, zróbmy to jeszcze raz.", "Franklin: Are, bia dobare anjameshim.", "Franklin: Eh, yalla n'ida.", null, null, null, null, null, null);
        // Middle line of the three-line date ending. Franklin's suggestion to repeat the date sits
        // between Tracey's two lines.
        AddText("Date_End_3", "Tracey: Definitely. I'll call you.", "Tracey: Bilkul. Call karoon gi.", "Tracey: Bilkul. Call karungi.", "Tracey: Sicuramente. Ti chiamerò.", "Трейси: Определенно. Я позвоню тебе.", "Tracey: Com certeza. Eu te ligo.", "டிரேசி: நிச்சயமாக. நான் உன்னை அழைக்கிறேன்.", "Tracey: Definitivamente. Te llamaré.", "Tracey: Zdecydowanie. Zadzwonię do ciebie.", "Tracey: Hatman. Behet zang mizanam.", "Tracey: Akid. B rennellak.", null, null, null, null, null, null);

        // Demand Request
        AddText("Demand_Request", "Tracey wants to go to {DEMAND}", "Tracey {DEMAND} jana chahti hai", "Tracey {DEMAND} jana chahundi ae", "Tracey vuole andare a {DEMAND}", "Трейси хочет пойти в {DEMAND}", "Tracey quer ir para {DEMAND}", "டிரேசி {DEMAND} செல்ல விரும்புகிறார்", "Tracey quiere ir a {DEMAND}", "Tracey chce iść do {DEMAND}", "Tracey mikhad bere be {DEMAND}", "Tracey badda trouh a {DEMAND}", null, null, null, null, null, null);

        // Sneak Requests & Responses
        AddTextList("Room_Ask",
            new List<string> { "Can I come over to your room?", "I'm bored. Can I sneak in?", "Wanna hang out in your room?", "Hey, are you free? Can I come up?", "Let's chill in your room.", "Open up, I want to hang out.", "Can we talk in your room?", "I'm outside your door, let me in." },
            new List<string> { "Kya mein tumhare room mein aa sakta hoon?", "Bored hoon. Chup ke aa jaon?", "Tumhare room mein hang out karein?", "Hey, free ho? Upar aa jaon?", "Chalo tumhare room mein chill karte hain.", "Darwaza kholo, hang out karna hai.", "Kya hum room mein baat kar sakte hain?", "Darwaze ke bahar hoon, andar aane do." },
            new List<string> { "Ki main tere kamre aa sakda?", "Bored aan. Chup ke aa javan?", "Tere kamre ch hang out kariye?", "Hey, free ain? Upar aa javan?", "Chal tere kamre ch chill karde aan.", "Darwaza khol, hang out karna ae.", "Ki apa kamre ch gall kar sakde aan?", "Darwaze de bahar aan, andar aun de." },
            new List<string> { "Posso venire in camera tua?", "Mi annoio. Posso entrare di nascosto?", "Vuoi passare del tempo in camera tua?", "Ehi, sei libera? Posso salire?", "Rilassiamoci in camera tua.", "Apri, voglio passare del tempo con te.", "Possiamo parlare in camera tua?", "Sono fuori dalla porta, fammi entrare." },
            new List<string> { "Могу я прийти к тебе в комнату?", "Мне скучно. Могу я пробраться?", "Хочешь потусить у тебя в комнате?", "Эй, ты свободна? Могу я подняться?", "Давай отдохнем у тебя в комнате.", "Открой, я хочу потусить.", "Мы можем поговорить в твоей комнате?", "Я за дверью, впусти меня." },
            new List<string> { "Posso ir para o seu quarto?", "Estou entediado. Posso entrar escondido?", "Quer ficar no seu quarto?", "Ei, você está livre? Posso subir?", "Vamos relaxar no seu quarto.", "Abra, eu quero sair.", "Podemos conversar no seu quarto?", "Estou do lado de fora, me deixe entrar." },
            new List<string> { "நான் உன் அறைக்கு வரலாமா?", "எனக்கு சலிப்பாக இருக்கிறது. நான் உள்ளே வரலாமா?", "உன் அறையில் நேரத்தை செலவிடலாமா?", "ஏய், நீ ஃப்ரீயா? நான் மேலே வரலாமா?", "உன் அறையில் ஓய்வெடுக்கலாம்.", "கதவை திற, நான் நேரத்தை செலவிட விரும்புகிறேன்.", "நாம் உன் அறையில் பேசலாமா?", "நான் கதவுக்கு வெளியே இருக்கிறேன், என்னை உள்ளே விடு." },
            new List<string> { "¿Puedo ir a tu habitación?", "Estoy aburrido. ¿Puedo entrar a escondidas?", "¿Quieres pasar el rato en tu habitación?", "Oye, ¿estás libre? ¿Puedo subir?", "Relajémonos en tu habitación.", "Abre, quiero pasar el rato.", "¿Podemos hablar en tu habitación?", "Estoy fuera de tu puerta, déjame entrar." },
            new List<string> { "Mogę przyjść do twojego pokoju?", "Nudzę się. Mogę się wkraść?", "Chcesz posiedzieć u ciebie w pokoju?", "Hej, jesteś wolna? Mogę wejść na górę?", "Wyluzujmy w twoim pokoju.", "Otwórz, chcę posiedzieć.", "Możemy porozmawiać w twoim pokoju?", "Jestem pod drzwiami, wpuść mnie." },
            new List<string> { "Mitoonam biam too otaghet?", "Hoselem sar rafte. Mitoonam yavashaki biam?", "Mikhay too otaghet hang out konim?", "Hey, bikari? Mitoonam biam bala?", "Bia too otaghet chill konim.", "Dar ro baz kon, mikham hang out konim.", "Mitoonim too otaghet harf bezanim?", "Poshte daram, bezar biam too." },
            new List<string> { "Finni eji a ghorftek?", "Zahqan. Finni edkhol btasallol?", "Baddak nqaddi waqt b ghorftek?", "Hey, fadya? Finni etla?", "Yalla nrayyeh b ghorftek.", "Eftahi, baddi eq'od ma'ek.", "Fina nehki b ghorftek?", "Ana barra, khallini edkhol." },
            null, null, null, null, null, null
        );

        // Tracey's reply to Franklin's room requests in Room_Ask above, the only pool here with
        // eight lines per slot. Those requests are worded by Franklin, so several slots write them
        // with a masculine speaker, for example Portuguese "entediado". This pool has three
        // replies per slot. Each one tells Franklin to come but to stay unseen.
        AddTextList("Room_Accept",
            new List<string> { "Sure, come over. Be quiet.", "Yeah, door is unlocked. Hurry.", "Okay, but don't let anyone see you." },
            new List<string> { "Zaroor, aa jao. Khamoshi se.", "Haan, darwaza khula hai. Jaldi aao.", "Theek hai, par koi dekh na le." },
            new List<string> { "Zaroor, aa ja. Chup karke.", "Haan, darwaza khulla ae. Jaldi aa.", "Theek ae, par koi dekh na lave." },
            new List<string> { "Certo, vieni. Fai silenzio.", "Sì, la porta è aperta. Sbrigati.", "Ok, ma non farti vedere da nessuno." },
            new List<string> { "Конечно, приходи. Тихо.", "Да, дверь открыта. Поторопись.", "Хорошо, но чтобы никто не увидел." },
            new List<string> { "Claro, venha. Fique quieto.", "Sim, a porta está destrancada. Depressa.", "Ok, mas não deixe ninguém te ver." },
            new List<string> { "நிச்சயமாக, வா. அமைதியாக இரு.", "ஆமாம், கதவு திறந்திருக்கிறது. சீக்கிரம்.", "சரி, ஆனால் யாரும் உன்னைப் பார்க்க விடாதே." },
            new List<string> { "Claro, ven. Guarda silencio.", "Sí, la puerta está abierta. Date prisa.", "Vale, pero que nadie te vea." },
            new List<string> { "Jasne, wpadaj. Bądź cicho.", "Tak, drzwi są otwarte. Pospiesz się.", "Dobra, ale niech cię nikt nie zobaczy." },
            new List<string> { "Are, bia. Saket bash.", "Are, dar baze. Ajale kon.", "Bashe, vali nazar kasi bebinet." },
            new List<string> { "Akid, ta'a. Khaleek hadi.", "Eh, el bab maftouh. Bsor'a.", "Mashi, bas ma tkhalli hada yshoufak." },
            null, null, null, null, null, null
        );

        // General room refusals, with three lines per slot. Each gives a reason that names nobody,
        // unlike the three family-specific refusal pools below.
        AddTextList("Room_Reject_Gen",
            new List<string> { "Not now, I'm tired.", "I'm busy studying.", "Not feeling well." },
            new List<string> { "Abhi nahi, thaki hui hoon.", "Parh rahi hoon.", "Tabiyat theek nahi." },
            new List<string> { "Hune nahi, thaki hoyi aan.", "Parh rahi aan.", "Tabiyat theek nahi." },
            new List<string> { "Non ora, sono stanca.", "Sto studiando.", "Non mi sento bene." },
            new List<string> { "Не сейчас, я устала.", "Я занята учебой.", "Неважно себя чувствую." },
            new List<string> { "Agora não, estou cansada.", "Estou ocupada estudando.", "Não estou me sentindo bem." },
            new List<string> { "இப்போது இல்லை, நான் சோர்வாக இருக்கிறேன்.", "நான் படித்துக்கொண்டிருக்கிறேன்.", "உடல்நிலை சரியில்லை." },
            new List<string> { "Ahora no, estoy cansada.", "Estoy ocupada estudiando.", "No me siento bien." },
            new List<string> { "Nie teraz, jestem zmęczona.", "Uczę się.", "Nie czuję się dobrze." },
            new List<string> { "Alan na, khaste am.", "Daram dars mikhoonam.", "Halam khoob nist." },
            new List<string> { "Mesh halla, ta'bane.", "Am bedros.", "Mesh mabsouta." },
            null, null, null, null, null, null
        );

        // Refusals that blame Jimmy, two per slot. One cites loud music and one cites him in the
        // hallway, in the same order in every slot.
        AddTextList("Room_Reject_Jimmy",
            new List<string> { "Jimmy is playing loud music, too risky.", "Jimmy is roaming the hallway." },
            new List<string> { "Jimmy shor kar raha hai, khatra hai.", "Jimmy bahar ghoom raha hai." },
            new List<string> { "Jimmy shor kar reha ae, khatra ae.", "Jimmy bahar ghum reha ae." },
            new List<string> { "Jimmy sta suonando musica ad alto volume, troppo rischioso.", "Jimmy sta girando per il corridoio." },
            new List<string> { "Джимми громко слушает музыку, слишком рискованно.", "Джимми бродит по коридору." },
            new List<string> { "Jimmy está tocando música alta, muito arriscado.", "Jimmy está vagando pelo corredor." },
            new List<string> { "ஜிம்மி சத்தமாக இசைக்கிறான், மிகவும் ஆபத்தானது.", "ஜிம்மி ஹால்வேயில் சுற்றித் திரிகிறான்." },
            new List<string> { "Jimmy tiene la música alta, demasiado arriesgado.", "Jimmy está vagando por el pasillo." },
            new List<string> { "Jimmy puszcza głośną muzykę, zbyt ryzykowne.", "Jimmy kręci się po korytarzu." },
            new List<string> { "Jimmy dare ahang boland goosh mide, khatarnake.", "Jimmy too rahro dare migarde." },
            new List<string> { "Jimmy am yesma musiqa aliye, khatar.", "Jimmy am ylef bel mamar." },
            null, null, null, null, null, null
        );

        // Refusals that blame Tracey's mother, with two lines per slot. The South Asian slots use
        // the English "Mom".
        AddTextList("Room_Reject_Amanda",
            new List<string> { "Mom is cleaning my room.", "Mom is right outside." },
            new List<string> { "Mom room saaf kar rahi hain.", "Mom bahar hi hain." },
            new List<string> { "Mom room saaf kar rahe ne.", "Mom bahar hi ne." },
            new List<string> { "La mamma sta pulendo la mia stanza.", "La mamma è proprio fuori." },
            new List<string> { "Мама убирается в моей комнате.", "Мама прямо снаружи." },
            new List<string> { "Mãe está limpando meu quarto.", "Mãe está logo lá fora." },
            new List<string> { "அம்மா என் அறையை சுத்தம் செய்கிறார்கள்.", "அம்மா வெளியே தான் இருக்கிறார்கள்." },
            new List<string> { "Mamá está limpiando mi habitación.", "Mamá está justo afuera." },
            new List<string> { "Mama sprząta mój pokój.", "Mama jest tuż za drzwiami." },
            new List<string> { "Maman dare otaghamo tamiz mikone.", "Maman hamin biroone." },
            new List<string> { "Mama am tnaddif ghorfti.", "Mama barra." },
            null, null, null, null, null, null
        );

        // Refusals that blame Tracey's father, with two lines per slot. The second line adds "too
        // risky" in most slots.
        AddTextList("Room_Reject_Michael",
            new List<string> { "Dad is home and angry.", "Dad is watching TV downstairs, too risky." },
            new List<string> { "Dad ghar pe hain aur gussay mein hain.", "Dad TV dekh rahy hain, khatra hai." },
            new List<string> { "Dad ghar ne te gusse ch ne.", "Dad TV dekh rahe ne, khatra ae." },
            new List<string> { "Papà è a casa ed è arrabbiato.", "Papà sta guardando la TV di sotto, troppo rischioso." },
            new List<string> { "Папа дома и он зол.", "Папа смотрит телевизор внизу, слишком рискованно." },
            new List<string> { "Papai está em casa e bravo.", "Papai está assistindo TV lá embaixo, muito arriscado." },
            new List<string> { "அப்பா வீட்டில் இருக்கிறார், கோபமாக இருக்கிறார்.", "அப்பா கீழே டிவி பார்க்கிறார், மிகவும் ஆபத்தானது." },
            new List<string> { "Papá está en casa y enfadado.", "Papá está viendo la tele abajo, demasiado arriesgado." },
            new List<string> { "Tata jest w domu i jest zły.", "Tata ogląda telewizję na dole, zbyt ryzykowne." },
            new List<string> { "Baba khoonas va asabanie.", "Baba dare TV mibine, khatarnake." },
            new List<string> { "Baba bel beit w m'asseb.", "Baba am yehdar TV tahet, khatar." },
            null, null, null, null, null, null
        );

        // Three refusals per slot rejecting the room request as too forward, because the pair are
        // not close enough.
        AddTextList("Room_Scold_LowRel",
            new List<string> { "Are you crazy? We are not that close!", "Franklin, stop being weird. No!", "What? No way! Don't ask me that." },
            new List<string> { "Pagal ho? Hum itne close nahi hain!", "Franklin, ajeeb mat bano. Nahi!", "Kya? Bilkul nahi! Mujhse mat poocho." },
            new List<string> { "Pagal ain? Apa inne close nahi aan!", "Franklin, ajeeb na ban. Nahi!", "Ki? Bilkul nahi! Mere ton na puch." },
            new List<string> { "Sei pazzo? Non siamo così intimi!", "Franklin, smettila di essere strano. No!", "Cosa? Assolutamente no! Non chiedermelo." },
            new List<string> { "Ты с ума сошел? Мы не так близки!", "Франклин, перестань вести себя странно. Нет!", "Что? Ни за что! Не спрашивай меня об этом." },
            new List<string> { "Você está louco? Não somos tão íntimos!", "Franklin, pare de ser estranho. Não!", "O quê? De jeito nenhum! Não me pergunte isso." },
            new List<string> { "உனக்கு பைத்தியமா? நாம் அவ்வளவு நெருக்கம் இல்லை!", "பிராங்க்ளின், விசித்திரமாக இருப்பதை நிறுத்து. இல்லை!", "என்ன? வாய்ப்பே இல்லை! என்னிடம் கேட்காதே." },
            new List<string> { "¿Estás loco? ¡No somos tan cercanos!", "Franklin, deja de ser raro. ¡No!", "¿Qué? ¡De ninguna manera! No me preguntes eso." },
            new List<string> { "Oszalałeś? Nie jesteśmy tak blisko!", "Franklin, przestań być dziwny. Nie!", "Co? Nie ma mowy! Nie pytaj mnie o to." },
            new List<string> { "Divoone shodi? Ma inghadr samimi nistim!", "Franklin, ajib nabash. Na!", "Chi? Aslan! Azam napors." },
            new List<string> { "Majnoun? Nehna mesh halqad qrab!", "Franklin, bala habal. La!", "Sho? Mustahil! Ma tes'alni hek." },
            null, null, null, null, null, null
        );

        // Three scolding lines per slot for repeated asking. Several slots borrow the word "spam",
        // such as the Polish "spamować" and the English phrase "Stop spamming me".
        AddTextList("Room_Scold_Spam",
            new List<string> { "Franklin, stop asking again and again! It's annoying.", "You just asked! Give me some space.", "Not again! Stop spamming me." },
            new List<string> { "Franklin, baar baar poochna band karo! Tang aa gayi hoon.", "Abhi toh poocha tha! Thora space do.", "Phir se nahi! Tang mat karo." },
            new List<string> { "Franklin, vaar vaar puchna band kar! Tang aa gayi aan.", "Hune taan pucheya si! Thora space de.", "Fer nahi! Tang na kar." },
            new List<string> { "Franklin, smettila di chiedere in continuazione! È fastidioso.", "Me l'hai appena chiesto! Dammi un po' di spazio.", "Non di nuovo! Smettila di assillarmi." },
            new List<string> { "Франклин, перестань спрашивать снова и снова! Это раздражает.", "Ты только что спрашивал! Дай мне немного пространства.", "Не опять! Перестань спамить." },
            new List<string> { "Franklin, pare de perguntar de novo e de novo! É irritante.", "Você acabou de perguntar! Me dê um pouco de espaço.", "De novo não! Pare de me enviar spam." },
            new List<string> { "பிராங்க்ளின், மீண்டும் மீண்டும் கேட்பதை நிறுத்து! இது எரிச்சலூட்டுகிறது.", "நீ இப்போதுதான் கேட்டாய்! எனக்கு சிறிது இடைவெளி கொடு.", "மீண்டும் வேண்டாம்! என்னைத் தொந்தரவு செய்யாதே." },
            new List<string> { "Franklin, ¡deja de preguntar una y otra vez! Es molesto.", "¡Acabas de preguntar! Dame algo de espacio.", "¡Otra vez no! Deja de spamearme." },
            new List<string> { "Franklin, przestań pytać w kółko! To irytujące.", "Dopiero co pytałeś! Daj mi trochę przestrzeni.", "Nie znowu! Przestań mnie spamować." },
            new List<string> { "Franklin, hey napors! Ru mokhe.", "Hamin alan porsidi! Yekam behem faza bede.", "Dobare na! Inghadr payam nade." },
            new List<string> { "Franklin, khalas baqa tes'al! Shi byeza'ej.", "Lessa sa'alet! A'tini shwayet waqt.", "Mesh tani! Khalas baqa." },
            null, null, null, null, null, null
        );
    }
}
