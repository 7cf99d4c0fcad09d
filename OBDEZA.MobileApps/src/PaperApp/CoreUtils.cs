using OBDEZA.MobileApps.Data.Repository.Entities;
using OBDEZA.MobileApps.Utilities.Models;
using OBDEZA.MobileApps.PaperApp.Configs;

namespace OBDEZA.MobileApps.PaperApp
{
    public static class CoreUtils
    {
        /// <summary>
        /// Looks up the name case-insensitively by lowering it; a missing table, an unknown name or
        /// a null name falls back to SectionBarSelected.
        /// </summary>
        public static Color GetSectionColorForName(string name)
        {
            Color color = ColorConfiguration.SectionBarSelected;
            // A null name would become a null key, which TryGetValue on a Dictionary rejects with an
            // exception, so it goes straight to the fallback.
            if(name == null || !(ColorConfiguration.TabColor?.TryGetValue(name.ToLower(), out color) ?? false))
            {
                color = ColorConfiguration.SectionBarSelected;
            }

            return color;
        }

        /// <summary>
        /// Same lookup as the bar colour, with NormalTextColor as the fallback.
        /// </summary>
        public static Color GetSectionTextColorForName(string name)
        {
            Color color = ColorConfiguration.NormalTextColor;
            if (name == null || !(ColorConfiguration.TabTextColor?.TryGetValue(name.ToLower(), out color) ?? false))
            {
                color = ColorConfiguration.NormalTextColor;
            }

            return color;
        }   
    }
}
