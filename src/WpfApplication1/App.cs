/*
 * Chooses the culture for the application's localized resources when the app is built, from the
 * current thread's culture, then keeps a registry helper and a hook for launching an external
 * helper program. The constructor first sets the resource culture to the full culture name. It
 * then runs a chain of independent checks that may replace it with a fixed culture for each
 * supported language. OnStartup has an empty body. CallSVC starts a separate process with one
 * argument string.
 */
using System;
using System.Windows;
using Microsoft.Win32;
using System.Windows.Controls;
namespace WpfApplication1
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : System.Windows.Application
    {
        /// <summary>
        /// Helper that reads and writes DWORD values under
        /// SOFTWARE\MellaDor\&lt;project&gt;\&lt;mode&gt; of its own base key, which defaults to
        /// the current user hive; its ShowError flag starts false, so failures return null or false
        /// with no dialog.
        /// </summary>
        private ModifyRegistry myRegistry = new ModifyRegistry();
        /// <summary>
        /// Current user hive, the same default root that ModifyRegistry uses for its own key.
        /// </summary>
        private RegistryKey baseRegistryKey = Registry.CurrentUser;

        public App()
        {
            // UICulture is taken from CurrentCulture, the formatting culture, not from
            // CurrentUICulture, so the regional format setting decides the language.
            CultureManager.UICulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Default when no later check matches: for example "fr-FR" has no branch below, so
            // resources stay on "fr-FR" and resource lookup falls back through that culture's
            // parents.
            Properties.Resources.Culture = new System.Globalization.CultureInfo(CultureManager.UICulture.Name);

            // Each check is a separate if with no else, so every one is tested and a later match
            // would replace an earlier one; the two-letter code is lowercased before comparison,
            // so "AR" and "ar" match alike.
            if (CultureManager.UICulture.TwoLetterISOLanguageName.ToLower() == "ar")
            {
                Properties.Resources.Culture = new System.Globalization.CultureInfo("ar-sa");
            }

            if (CultureManager.UICulture.TwoLetterISOLanguageName.ToLower() == "bg")
            {
                Properties.Resources.Culture = new System.Globalization.CultureInfo("bg-bg");
            }

            if (CultureManager.UICulture.TwoLetterISOLanguageName.ToLower() == "cs")
            {
                Properties.Resources.Culture = new System.Globalization.CultureInfo("cs-cz");
            }

            if (CultureManager.UICulture.TwoLetterISOLanguageName.ToLower() == "da")
            {
                Properties.Resources.Culture = new System.Globalization.CultureInfo("da-dk");
            }

            // From here most branches map a whole language to its neutral culture: for example
            // "de-AT" becomes "de", whatever the region.
            if (CultureManager.UICulture.TwoLetterISOLanguageName.ToLower() == "de")
            {
                Properties.Resources.Culture = new System.Globalization.CultureInfo("de");
            }

            if (CultureManager.UICulture.TwoLetterISOLanguageName.ToLower() == "el")
            {
                Properties.Resources.Culture = new System.Globalization.CultureInfo("el");
            }

            if (CultureManager.UICulture.TwoLetterISOLanguageName.ToLower() == "es")
            {
                Properties.Resources.Culture = new System.Globalization.CultureInfo("es");
            }

            if (CultureManager.UICulture.TwoLetterISOLanguageName.ToLower() == "et")
            {
                Properties.Resources.Culture = new System.Globalization.CultureInfo("et");
            }

            if (CultureManager.UICulture.TwoLetterISOLanguageName.ToLower() == "fi")
            {
                Properties.Resources.Culture = new System.Globalization.CultureInfo("fi");
            }

            if (CultureManager.UICulture.TwoLetterISOLanguageName.ToLower() == "he")
            {
                Properties.Resources.Culture = new System.Globalization.CultureInfo("he");
            }

            if (CultureManager.UICulture.TwoLetterISOLanguageName.ToLower() == "hr")
            {
                Properties.Resources.Culture = new System.Globalization.CultureInfo("hr");
            }

            if (CultureManager.UICulture.TwoLetterISOLanguageName.ToLower() == "hu")
            {
                Properties.Resources.Culture = new System.Globalization.CultureInfo("hu");
            }

            if (CultureManager.UICulture.TwoLetterISOLanguageName.ToLower() == "it")
            {
                Properties.Resources.Culture = new System.Globalization.CultureInfo("it");
            }

            if (CultureManager.UICulture.TwoLetterISOLanguageName.ToLower() == "ho")
            {
                Properties.Resources.Culture = new System.Globalization.CultureInfo("ho");
            }

            if (CultureManager.UICulture.TwoLetterISOLanguageName.ToLower() == "ja")
            {
                Properties.Resources.Culture = new System.Globalization.CultureInfo("ja");
            }

            if (CultureManager.UICulture.TwoLetterISOLanguageName.ToLower() == "ko")
            {
                Properties.Resources.Culture = new System.Globalization.CultureInfo("ko");
            }

            if (CultureManager.UICulture.TwoLetterISOLanguageName.ToLower() == "ro")
            {
                Properties.Resources.Culture = new System.Globalization.CultureInfo("ro");
            }

            if (CultureManager.UICulture.TwoLetterISOLanguageName.ToLower() == "lt")
            {
                Properties.Resources.Culture = new System.Globalization.CultureInfo("lt");
            }

            if (CultureManager.UICulture.TwoLetterISOLanguageName.ToLower() == "lv")
            {
                Properties.Resources.Culture = new System.Globalization.CultureInfo("lv");
            }

            if (CultureManager.UICulture.TwoLetterISOLanguageName.ToLower() == "no")
            {
                Properties.Resources.Culture = new System.Globalization.CultureInfo("no");
            }

            if (CultureManager.UICulture.TwoLetterISOLanguageName.ToLower() == "nl")
            {
                Properties.Resources.Culture = new System.Globalization.CultureInfo("nl");
            }

            if (CultureManager.UICulture.TwoLetterISOLanguageName.ToLower() == "ru")
            {
                Properties.Resources.Culture = new System.Globalization.CultureInfo("ru");
            }

            if (CultureManager.UICulture.TwoLetterISOLanguageName.ToLower() == "sk")
            {
                Properties.Resources.Culture = new System.Globalization.CultureInfo("sk");
            }

            if (CultureManager.UICulture.TwoLetterISOLanguageName.ToLower() == "sl")
            {
                Properties.Resources.Culture = new System.Globalization.CultureInfo("sl");
            }

            if (CultureManager.UICulture.TwoLetterISOLanguageName.ToLower() == "sr")
            {
                Properties.Resources.Culture = new System.Globalization.CultureInfo("sr");
            }

            if (CultureManager.UICulture.TwoLetterISOLanguageName.ToLower() == "sv")
            {
                Properties.Resources.Culture = new System.Globalization.CultureInfo("sv");
            }

            if (CultureManager.UICulture.TwoLetterISOLanguageName.ToLower() == "th")
            {
                Properties.Resources.Culture = new System.Globalization.CultureInfo("th");
            }

            if (CultureManager.UICulture.TwoLetterISOLanguageName.ToLower() == "tr")
            {
                Properties.Resources.Culture = new System.Globalization.CultureInfo("tr");
            }
            // Chinese and Portuguese are matched on the full culture name rather than the
            // two-letter code. For "zh-CN" the two-letter code is "zh", which no earlier branch
            // tests, so only these name checks can apply. Other Chinese or Portuguese regions,
            // such as "pt-AO", keep the default from the first assignment.
            if (CultureManager.UICulture.Name.ToLower() == "zh-cn")
            {
                Properties.Resources.Culture = new System.Globalization.CultureInfo("zh-cn");
            }           

            if (CultureManager.UICulture.Name.ToLower() == "zh-tw")
            {
                Properties.Resources.Culture = new System.Globalization.CultureInfo("zh-tw");
            }

            if (CultureManager.UICulture.Name.ToLower() == "pt-pt")
            {
                Properties.Resources.Culture = new System.Globalization.CultureInfo("pt-pt");
            }

            // Brazilian Portuguese is mapped to the neutral "pt" culture, while "pt-PT" above
            // keeps its specific culture.
            if (CultureManager.UICulture.Name.ToLower() == "pt-br")
            {
                Properties.Resources.Culture = new System.Globalization.CultureInfo("pt");
            }

            // Polish is tested last, but because each branch compares against a different value,
            // at most one two-letter branch and at most one full-name branch can match a given
            // culture.
            if (CultureManager.UICulture.TwoLetterISOLanguageName.ToLower() == "pl")
            {
                Properties.Resources.Culture = new System.Globalization.CultureInfo("pl");
            }
        }
        protected override void OnStartup(System.Windows.StartupEventArgs e)
        {
        }
        /// <summary>
        /// Starts CallSvc.exe, resolved as a relative file name, with sKey as its whole argument
        /// string. It does not wait for the process to exit or read its exit code.
        /// </summary>
        void CallSVC(string sKey)
        {
            // UseShellExecute false with CreateNoWindow true runs the program without a console
            // window. Disposing the Process object at the end of the using only releases the
            // handle and leaves the started program running; Start throws if the file cannot be
            // found.
            using (System.Diagnostics.Process process = new System.Diagnostics.Process
            {
                StartInfo =
                {
                    UseShellExecute = false,
                    FileName = "CallSvc.exe",
                    CreateNoWindow = true,
                    Arguments = sKey
                }
            }) process.Start();
        }
    }
    /// <summary>
    /// Describes a lookup that takes a resource file name, a key and a culture and returns the
    /// resource as an object, so the caller must cast the result.
    /// </summary>
    public delegate object GetResourceHandler(string resxName, string key, System.Globalization.CultureInfo culture);
}
