/*
 * Handles the yes/no prompt input and the per-language text tables for the script. AddText and
 * AddTextList store one entry per Language under a key in textDb and listDb. The eleven languages
 * from English to Arabic are kept exactly as passed, and the remaining six are filled from
 * AutoTranslateText or AutoTranslateList when left out. IsAcceptPressed and IsRejectPressed read
 * currentInputMethod to pick the keyboard or gamepad check. The two stage enums name the steps of
 * the invite activity and the sneak-in flow.
 */
using GTA;
using System.Collections.Generic;
using System.Windows.Forms;


public partial class FranklinTraceyStory : Script {
 private bool IsAcceptPressed() {
 // The keyboard branch uses IsKeyPressed, which stays true on every tick the key is held, while
 // the gamepad branch uses IsControlJustPressed, true only on the frame the button goes down.
 if (currentInputMethod == InputMethod.Keyboard) return Game.IsKeyPressed(Keys.Y);
 return Game.IsControlJustPressed(GTA.Control.ScriptPadRight);
 }

 private bool IsRejectPressed() {
 if (currentInputMethod == InputMethod.Keyboard) return Game.IsKeyPressed(Keys.N);
 return Game.IsControlJustPressed(GTA.Control.ScriptPadLeft);
 }

 public enum InputMethod { Keyboard, Controller }
 public enum Language { English, UrduHindi, Punjabi, Italian, Russian, Portuguese, Tamil, Spanish, Polish, Persian, Arabic, Chinese, French, Marathi, Indonesian, Japanese, Bengali }

 /// <summary>
 /// Assigning by indexer replaces any entry already stored for the key. A null or empty value for
 /// Chinese through Bengali triggers the translation call with the English text: AddText("k", "Hi",
 /// ...) with no french stores AutoTranslateText("k", "Hi", Language.French) under French. A null
 /// in the first eleven languages is stored as null.
 /// </summary>
 private void AddText(string key, string eng, string urdu, string punjabi, string italian, string russian, string portuguese, string tamil, string spanish, string polish, string persian, string arabic, string chinese = null, string french = null, string marathi = null, string indonesian = null, string japanese = null, string bengali = null) {
 textDb[key] = new Dictionary<Language, string>{
 {Language.English, eng}, {Language.UrduHindi, urdu}, {Language.Punjabi, punjabi},
 {Language.Italian, italian}, {Language.Russian, russian}, {Language.Portuguese, portuguese},
 {Language.Tamil, tamil}, {Language.Spanish, spanish}, {Language.Polish, polish},
 {Language.Persian, persian}, {Language.Arabic, arabic}, {Language.Chinese, string.IsNullOrEmpty(chinese) ? AutoTranslateText(key, eng, Language.Chinese) : chinese},
 {Language.French, string.IsNullOrEmpty(french) ? AutoTranslateText(key, eng, Language.French) : french}, {Language.Marathi, string.IsNullOrEmpty(marathi) ? AutoTranslateText(key, eng, Language.Marathi) : marathi},
 {Language.Indonesian, string.IsNullOrEmpty(indonesian) ? AutoTranslateText(key, eng, Language.Indonesian) : indonesian}, {Language.Japanese, string.IsNullOrEmpty(japanese) ? AutoTranslateText(key, eng, Language.Japanese) : japanese},
 {Language.Bengali, string.IsNullOrEmpty(bengali) ? AutoTranslateText(key, eng, Language.Bengali) : bengali}
 };
 }

 private void AddTextList(string key, List<string> eng, List<string> urdu, List<string> punjabi, List<string> italian, List<string> russian, List<string> portuguese, List<string> tamil, List<string> spanish, List<string> polish, List<string> persian, List<string> arabic, List<string> chinese = null, List<string> french = null, List<string> marathi = null, List<string> indonesian = null, List<string> japanese = null, List<string> bengali = null) {
 // NonEmptyList maps an empty list to null, so ?? sends empty lists as well as null ones to
 // AutoTranslateList with the English list.
 listDb[key] = new Dictionary<Language, List<string>>{
 {Language.English, eng}, {Language.UrduHindi, urdu}, {Language.Punjabi, punjabi},
 {Language.Italian, italian}, {Language.Russian, russian}, {Language.Portuguese, portuguese},
 {Language.Tamil, tamil}, {Language.Spanish, spanish}, {Language.Polish, polish},
 {Language.Persian, persian}, {Language.Arabic, arabic}, {Language.Chinese, NonEmptyList(chinese) ?? AutoTranslateList(key, eng, Language.Chinese)},
        {Language.French, NonEmptyList(french) ?? AutoTranslateList(key, eng, Language.French)}, {Language.Marathi, NonEmptyList(marathi) ?? AutoTranslateList(key, eng, Language.Marathi)},
 {Language.Indonesian, NonEmptyList(indonesian) ?? AutoTranslateList(key, eng, Language.Indonesian)}, {Language.Japanese, NonEmptyList(japanese) ?? AutoTranslateList(key, eng, Language.Japanese)},
        {Language.Bengali, NonEmptyList(bengali) ?? AutoTranslateList(key, eng, Language.Bengali)}
    };
    }

    /// <summary>
    /// Returns the same list instance, not a copy.
    /// </summary>
    internal static List<string> NonEmptyList(List<string> values) { return values != null && values.Count > 0 ? values : null; }

    /// <summary>
    /// None is 0, the value an unset field of this type holds.
    /// </summary>
    private enum ActivityStage {
        None,
        InviteReceived,
        WaitingForReply,
        GoingToHouse,
        Pickup,
        GoingToLocation,
        OnSite,
        DoingDemand,
        ReturnHome
    }

    private enum SneakStage {
        None,
        WaitingForResponse,
        GoingToHouse,
        SneakingIn,
        Cutscene,
        SneakingOut,
        LeavingProperty,
        Caught,
        Escaping
    }
}
