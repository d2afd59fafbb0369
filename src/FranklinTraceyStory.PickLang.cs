public partial class FranklinTraceyStory : GTA.Script
{
    /// <summary>
    /// Returns whichever string argument matches lang, checking each language in turn; the caller
    /// must supply all six translations even when only one is used.
    /// </summary>
    private string PickLang(Language lang, string chinese, string french, string marathi, string indonesian, string japanese, string bengali)
    {
        if (lang == Language.Chinese) return chinese;
        else if (lang == Language.French) return french;
        else if (lang == Language.Marathi) return marathi;
        else if (lang == Language.Indonesian) return indonesian;
        else if (lang == Language.Japanese) return japanese;
        else if (lang == Language.Bengali) return bengali;
        else return "";
    }
}
