/*
 * Lists string-resource names, one for each of the eight languages, with member names matching
 * those in Cultures so a culture code and its string set share a name.
 */
namespace LANTATOR
{
    /// <summary>
    /// Containts a list of supported languages.
    /// </summary>
    public class Language
    {
        public const string English = "EnglishStrings";
        public const string French = "FrenchStrings";
        public const string German = "GermanStrings";
        public const string Spanish = "SpanishStrings";
        public const string Portuguese = "PortugueseStrings";
        public const string Polish = "PolishStrings";
        public const string Dutch = "DutchStrings";
        public const string Italian = "ItalianStrings";
    }
}
