/*
 * Chooses the UI language and loads the matching ".resources" file from the executable's folder
 * into L.Tx. It then saves the choice, sets the thread cultures and builds the translated strings
 * in Utilities.TS. InitLanguage uses the stored setting and falls back to the OS culture.
 * SetLanguageByName maps a display name to a culture and reruns InitLanguage, so Utilities.TS is
 * rebuilt. currentLanguage and Utilities.currentCulture are static state shared by all callers.
 */
using System;
using System.Linq;
using System.IO;
using System.Threading;
using System.Resources;
using System.Reflection;
using System.Globalization;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;

namespace LANTATOR
{
    class LanguageHelper
    {
        public static string currentLanguage;
        public static void InitLanguage()
        {
            ApplicationStorage appStore = new ApplicationStorage();

            if (appStore["Language"] != null)
                LanguageHelper.SetLanguage(appStore["Language"].ToString());
            else
                LanguageHelper.SetLanguage(System.Globalization.CultureInfo.CurrentCulture.Name);

            // TranslatedStrings is created only after SetLanguage, once L.Tx and the thread
            // culture are already set.
            TranslatedStrings translatedStrings = new TranslatedStrings();
            Utilities.TS = translatedStrings;

        }
        private static void SetLanguage(string language)
        {
            // Needs at least two characters; "fr-FR" gives "fr", which points to "fr.resources" in
            // the executable's folder.
            currentLanguage = language.Substring(0, 2).ToLower();
            Utilities.currentCulture = language;
            string installDir = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
            string path = installDir + "\\";
            path = path + currentLanguage + ".resources";
            FileInfo fi = new FileInfo(path);
            if (fi.Exists)
            {
                // A file-based resource manager with base name "fr" reads "fr.resources" from
                // installDir.
                L.Tx = ResourceManager.CreateFileBasedResourceManager(currentLanguage, installDir, null);
            }
            else
            {
                // The English fallback also looks in the install folder. If that file is
                // missing too, nothing is saved and the thread culture
                // stays unchanged.
                Utilities.currentCulture = "en-US";
                currentLanguage = "en";
                path = installDir + "\\";
                path = path + currentLanguage + ".resources";
                fi = new FileInfo(path);
                if (fi.Exists)
                {
                    L.Tx = ResourceManager.CreateFileBasedResourceManager(currentLanguage, installDir, null);
                }
                else
                {
                    return;
                }
            }

            // The requested name is saved, not the fallback, so after an English fallback for
            // "fr-FR" the stored value is still "fr-FR".
            ApplicationStorage appStore = new ApplicationStorage();
            appStore["Language"] = language;
            appStore.Save();

            try
            {
                string cultureName = language.Contains("zh") ? language : language.Split('-').GetValue(0).ToString();
                // The thread cultures also use the requested name. An unknown name throws here and
                // is only written to the console, so the cultures stay as they were although the
                // resources have already switched.
                CultureInfo c = CultureInfo.CreateSpecificCulture(language);
                Thread.CurrentThread.CurrentUICulture = c;
                Thread.CurrentThread.CurrentCulture = c;
            }
            catch (Exception x)
            {
                System.Console.WriteLine("SetLanguage caught->" + x.Message);
            }
        }

        /// <summary>
        /// Every Contains check runs, so a name matching several entries ends on the last match.
        /// InitLanguage then rereads the saved setting and applies it again; with no match it
        /// reapplies the previously saved language. Any exception falls back to en-US and returns
        /// false.
        /// </summary>
        public static bool SetLanguageByName(string Name)
        {
            
            try
            {
                if(Name.Contains("English")) SetLanguage("en-US");
                if(Name.Contains("French")) SetLanguage("fr-FR");
                if(Name.Contains("German")) SetLanguage("de-DE");
                if(Name.Contains("Italian")) SetLanguage("it-IT");
                if(Name.Contains("Spanish")) SetLanguage("es-ES");
                if(Name.Contains("Chinese")) SetLanguage("zh-CN");
                if(Name.Contains("Portuguese")) SetLanguage("pt-PT");
                if(Name.Contains("Pусский")) SetLanguage("ru-RU");
                InitLanguage();
                return true;
            }
            catch
            {
                SetLanguage("en-US");
                return false;
            }
            
        }
        
    }
}
