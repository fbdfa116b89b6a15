using System.Resources;

namespace LANTATOR
{
    /// <summary>
    /// The translations of the current language, loaded by LanguageHelper from "&lt;lang&gt;.resources".
    /// </summary>
    public static class L
    {
        public static ResourceManager Tx = new NoLanguageFile();

        /// <summary>
        /// Stands until a language file is loaded: every lookup misses, so
        /// TranslatedStrings.GetString shows the key itself.
        /// </summary>
        private class NoLanguageFile : ResourceManager
        {
            public NoLanguageFile()
            {
                BaseNameField = "en";
            }

            public override string GetString(string name)
            {
                return null;
            }
        }
    }
}
