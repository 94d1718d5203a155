/*
 * Supplies the user-interface strings in Polish or English, with the language picked once from the
 * current UI culture. Init must run first: it fills two dictionaries keyed by the same enum, one
 * entry per key in each, and GetTranslation then reads the one matching the language. Until Init
 * runs both dictionaries are null, so a lookup throws NullReferenceException.
 */
using System.Collections.Generic;
using System.Globalization;

namespace GalraDor.Translation
{
    public class TranslationManager
    {
        /// <summary>
        /// Identifies each message or button label; every member has an entry in both languages
        /// after Init, so a new member needs its own addTranslation call or it resolves to the
        /// fallback text.
        /// </summary>
        public enum Key
        {
            None,
            ApplicationAlreadyInstalled,
            Preparing,
            CheckingLatestVersion,
            CannotCheckLatestVersion,
            CannotFindUrl,
            CannotFindMd5,
            CannotFindVersion,
            Downloading,
            CannotDownload,
            Extracting,
            CannotExtract,
            CreatingShortcut,
            CannotCreateShortcut,
            InstallationCompleted,
            Uninstalling,
            UninstallingCompleted,
            UninstallingError,

            Close,
            Uninstall,
            StartApp,
            TryAgain,

            CannotStartApplication,
            CannotFindChannel,
            CreatingInfoFiles,
            CannotCreateInfoFiles,
            AppIsRunning
        }

        static Dictionary<Key, string> enList;
        static Dictionary<Key, string> plList;
        /// <summary>
        /// Read once when the type is first used, so a later change of CurrentUICulture does not
        /// switch the language; for example pl-PL gives "pl", while de-DE gives "de" and therefore
        /// English.
        /// </summary>
        static readonly string language = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;

        /// <summary>
        /// Builds fresh dictionaries on each call, so calling it again discards and rebuilds all
        /// entries rather than failing on duplicate keys.
        /// </summary>
        public static void Init()
        {
            enList = new Dictionary<Key, string>();
            plList = new Dictionary<Key, string>();

            // None maps to an empty string so it yields no text instead of the fallback.
            addTranslation(Key.None, "", "");
            addTranslation(Key.ApplicationAlreadyInstalled, "Application is already installed.", "Aplikacja jest już zainstalowana.");
            addTranslation(Key.Preparing, "Preparing for the installation...", "Przygotowywanie do instalacji...");
            addTranslation(Key.CheckingLatestVersion, "Checking the latest version...", "Sprawdzanie najnowszej wersji...");
            addTranslation(Key.CannotCheckLatestVersion, "Cannot connect to server.", "Błąd podczas sprawdzania najnowszej wersji.");
            addTranslation(Key.CannotFindUrl, "Cannot find url for the latest version.", "Błąd podczas ustalania adresu pobierania.");
            addTranslation(Key.CannotFindMd5, "Cannot find checksum for the latest version.", "Błąd podczas ustalania sum kontrolnych.");
            addTranslation(Key.CannotFindVersion, "Cannot find version code for the latest version.", "Błąd podczas ustalania numeru wersji.");
            addTranslation(Key.CannotFindChannel, "Cannot find update channel.", "Błąd podczas ustalania kanału aktualizacji.");
            addTranslation(Key.Downloading, "Downloading...", "Pobieranie...");
            addTranslation(Key.Extracting, "Extracting...", "Wypakowywanie...");
            addTranslation(Key.CannotExtract, "Cannot extract the archive.", "Błąd podczas wypakowywania.");
            addTranslation(Key.CannotDownload, "Cannot download the latest version. Please check your internet connection.", "Błąd pobierania. Upewnij się, że połączenie z Internetem jest aktywne.");
            addTranslation(Key.CreatingShortcut, "Creating shortcuts...", "Tworzenie skrótu...");
            addTranslation(Key.CannotCreateShortcut, "Cannot create the shortcut.", "Błąd podczas tworzenia skrótu.");
            addTranslation(Key.CreatingInfoFiles, "Creating info files...", "Tworzenie plików informacji...");
            addTranslation(Key.CannotCreateInfoFiles, "Cannot create info files.", "Błąd podczas tworzenia plików informacji.");
            addTranslation(Key.InstallationCompleted, "Installation completed.", "Instalacja zakończona.");

            addTranslation(Key.Uninstalling, "Uninstalling...", "Odinstalowywanie...");
            addTranslation(Key.UninstallingCompleted, "Uninstalling completed.", "Odinstalowywanie zakończone.");
            addTranslation(Key.UninstallingError, "There is a problem with uninstalling application. Make sure that you closed the application.", "Błąd podczas odinstalowywania. Upewnij się, że aplikacja jest zamknięta.");

            addTranslation(Key.Close, "Close", "Zamknij");
            addTranslation(Key.Uninstall, "Uninstall", "Odinstaluj");
            addTranslation(Key.StartApp, "Launch", "Uruchom");
            addTranslation(Key.TryAgain, "Try again", "Spróbuj ponownie");

            addTranslation(Key.CannotStartApplication, "Cannot find application. Please reinstall application.", "Nie znaleziono aplikacji. Zainstaluj aplikację ponownie.");
            addTranslation(Key.AppIsRunning, "Application is still running. Please close application.", "Aplikacja jest uruchomiona. Zamknij aplikację.");
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException if the key was already added, so each key may
        /// appear only once within Init.
        /// </summary>
        private static void addTranslation(Key key, string en, string pl)
        {
            enList.Add(key, en);
            plList.Add(key, pl);
        }

        /// <summary>
        /// Returns the Polish text when the UI language is "pl" and the English text for any other
        /// language; only a value cast from outside the enum misses both dictionaries and reaches
        /// the "UnknownTranslation" fallback.
        /// </summary>
        public static string GetTranslation(Key key)
        {
            if (language == "pl")
            {
                if (plList.ContainsKey(key))
                {
                    return plList[key];
                }
            }
            else
            {
                if (enList.ContainsKey(key))
                {
                    return enList[key];
                }
            }


            return "UnknownTranslation";
        }
    }
}
