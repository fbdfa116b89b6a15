/*
 * Lists culture codes in language-region form, one for each of the eight languages, with member
 * names matching those in Language.
 */
namespace LANTATOR
{
    /// <summary>
    /// Containts a list of supported cultures.
    /// </summary>
    public class Cultures
    {
        public const string English = "en-US";
        public const string French = "fr-FR";
        public const string German = "de-DE";
        public const string Spanish = "es-ES";
        public const string Portuguese = "pt-PT";
        public const string Polish = "pl-PL";
        public const string Dutch = "nl-NL";
        public const string Italian = "it-IT";
    }
}
