/*
 * Central table of app fonts. Private constants name five font families and six sizes, and each
 * public static property pairs one family with one size. The properties are expression-bodied, so
 * every read builds a fresh Font instead of returning a shared one. Callers pick fonts by role,
 * from generic Tiny to Large text through to navigation bar, section bar, header, date and storage
 * labels.
 */
namespace OBDEZA.MobileApps.PaperApp.Configs
{
    using OBDEZA.MobileApps.Utilities.Models;

    public static class FontConfiguration
    {
        private const string RegularFont = "BentonSans-Book";

        private const string BoldFont = "BentonSans-Bold";

        private const string BlackFont = "MonitorConPro-Black";

        private const string Arial = "ArialMT";

        private const string ArialBold = "Arial-BoldMT";

        /// <summary>
        /// Sizes rise 10, 12, 14, 16, 18, 22. Editing one size shifts every property built on it;
        /// for example, MediumFontSize feeds nine properties.
        /// </summary>
        private const float TinyFontSize = 10f;

        private const float SmallFontSize = 12f;

        private const float MediumFontSize = 14f;

        private const float DefaultFontSize = 16f;

        private const float BigFontSize = 18f;

        private const float LargeFontSize = 22f;

        /// <summary>
        /// Each access allocates a new Font, so callers that reuse one object should keep their own
        /// reference.
        /// </summary>
        public static Font TinyText => new Font(RegularFont, FontConfiguration.TinyFontSize);

        public static Font TinyBlackText => new Font(BlackFont, FontConfiguration.TinyFontSize);

        public static Font SmallText => new Font(RegularFont, FontConfiguration.SmallFontSize);

        public static Font MediumText => new Font(RegularFont, FontConfiguration.MediumFontSize);

        public static Font MediumBoldText => new Font(BoldFont, FontConfiguration.MediumFontSize);

        public static Font MediumBlackText => new Font(BlackFont, FontConfiguration.MediumFontSize);

        public static Font DefaultText => new Font(RegularFont, FontConfiguration.DefaultFontSize);

        public static Font DefaultBoldText => new Font(BoldFont, FontConfiguration.DefaultFontSize);

        public static Font DefaultBlackText => new Font(BlackFont, FontConfiguration.DefaultFontSize);

        public static Font BigBlackText => new Font(BlackFont, FontConfiguration.BigFontSize);

        public static Font LargeBoldText => new Font(BoldFont, FontConfiguration.LargeFontSize);

        public static Font LargeBlackText => new Font(BlackFont, FontConfiguration.LargeFontSize);

        /// <summary>
        /// The role-specific properties from here down use only the two families held in Arial and
        /// ArialBold, never the regular, bold or black families above.
        /// </summary>
        public static Font NavigationBarButtonText =>
            new Font(Arial, FontConfiguration.MediumFontSize);

        public static Font NavigationBarLabelText => new Font(Arial, FontConfiguration.SmallFontSize);

        /// <summary>
        /// Active and inactive section labels share MediumFontSize and differ only in family.
        /// </summary>
        public static Font SectionBarActiveText =>
            new Font(ArialBold, FontConfiguration.MediumFontSize);

        public static Font SectionBarInActiveText =>
            new Font(Arial, FontConfiguration.MediumFontSize);

        public static Font VitrineHeaderText =>
            new Font(ArialBold, FontConfiguration.MediumFontSize);

        public static Font SectionHeaderText => new Font(ArialBold, FontConfiguration.BigFontSize);

        public static Font PublicationDateText =>
            new Font(Arial, FontConfiguration.DefaultFontSize);

        public static Font SideMenuItemText => new Font(Arial, FontConfiguration.MediumFontSize);

        public static Font SpaceAvailableText => new Font(ArialBold, FontConfiguration.SmallFontSize);

        public static Font SpaceUsedText => new Font(Arial, FontConfiguration.MediumFontSize);

        public static Font DeleteAllText => new Font(ArialBold, FontConfiguration.SmallFontSize);
    }
}
