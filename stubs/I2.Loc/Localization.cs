// Stand-in for I2 Localization (I2.Loc): the current language and LocalizedString terms.
// There are no translation tables, so a term reads as itself in every language.
namespace I2.Loc
{
    public static class LocalizationManager
    {
        public static string CurrentLanguage { get; set; } = "English";
    }

    public struct LocalizedString
    {
        string term;

        public static implicit operator LocalizedString(string term) => new LocalizedString { term = term };

        public static implicit operator string(LocalizedString s) => s.term;
    }
}
