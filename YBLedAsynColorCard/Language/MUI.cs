using System;
using System.Globalization;

namespace YBLedAsynColorCard.Language
{
    public class MUI
    {
        /// <summary>
        /// The language of the system UI culture: Chinese by script or region, every other
        /// language of LanguageTypeEnum by its two-letter name, English for the rest.
        /// </summary>
        public static LanguageTypeEnum YB_Get_Language_Type()
        {
            CultureInfo culture = CultureInfo.CurrentUICulture;
            if (culture.TwoLetterISOLanguageName == "zh")
            {
                foreach (string traditional in new[] { "Hant", "TW", "HK", "MO", "CHT" })
                    if (culture.Name.IndexOf(traditional, StringComparison.OrdinalIgnoreCase) >= 0)
                        return LanguageTypeEnum.TraditionalChinese;
                return LanguageTypeEnum.SimplifiedChinese;
            }
            foreach (LanguageTypeEnum language in Enum.GetValues(typeof(LanguageTypeEnum)))
                if (LanguageTypeDescription.GetDescription(language) == culture.TwoLetterISOLanguageName)
                    return language;
            return LanguageTypeEnum.English;
        }
    }
}
