using System.Globalization;
using System.Threading;
using ThermviewPro.Resources.Language;

namespace ThermviewPro
{
    public static class Languages
    {
        /// <summary>
        /// The culture code in use, such as "en-US".
        /// </summary>
        public static string Type;

        /// <summary>
        /// StringResource and the UI thread take this culture, so every window made afterwards
        /// shows that language.
        /// </summary>
        public static void UpdateCulture(string code)
        {
            CultureInfo culture = new CultureInfo(code);
            StringResource.Culture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
        }
    }
}
