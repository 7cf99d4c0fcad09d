/*
 * Provides the app's color palette as static members, with no instances. Expression-bodied
 * properties (=>) build a new Color on each read, while { get; } = properties are set once when
 * the class is first used. Several colors are aliases that read another property, so changing
 * BackgroundColor or AccentColor also changes every color chained to them. TabColor maps
 * lowercased tab names to colors, so lookups must use lowercase keys; "extra" and "bv&co" share
 * one color.
 */
using System;
using System.Collections.Generic;
using OBDEZA.MobileApps.Utilities.Models;

namespace OBDEZA.MobileApps.PaperApp.Configs
{
    public static class ColorConfiguration
    {
        //Paper app generic colors
        public static Color AccentColor => new Color(218, 22, 16);
        /// <summary>
        /// Resolves through two aliases: AccentColorLight reads SideMenuBackground, which reads
        /// BackgroundColor, so it yields (49, 49, 49), the same gray as the background, not a
        /// lighter accent. Reading a property declared further down works because the body runs at
        /// call time.
        /// </summary>
        public static Color AccentColorLight => SideMenuBackground;
        public static Color BackgroundColor => new Color(49, 49, 49);
        /// <summary>
        /// Has no initializer and no setter, so this and SelectedTextColor keep the default value
        /// of Color for the life of the app.
        /// </summary>
        public static Color BackgroundColorAlternative { get; }
        /// <summary>
        /// Leading zeros are plain decimal in C#, so 000 here is 0 and 002 in SplashScreen is 2.
        /// </summary>
        public static Color ButtonBackgroundColor { get; } = new Color(000, 186, 000);
        public static Color BackgroundColorLight { get; } = new Color(56, 69, 73);
        public static Color BackgroundColorDark { get; } = new Color(33, 33, 33);
        public static Color BackgroundColorHighlighted { get; } = new Color(63, 63, 63);
        public static Color NormalTextColor => new Color(218, 230, 233);
        public static Color NormalTextColorLight => new Color(255, 255, 255);
        public static Color SelectedTextColor { get; }
        public static Color SecondaryTextColor { get; } = new Color(204, 153, 000);
        public static Color SecondaryTextColorLight { get; } = new Color(186, 218, 252);
        public static Color NavigationBarBackgroundColor => new Color(38, 38, 38);
        public static Color SettingsNavigationBarTitleTextColor => new Color(255, 255, 255);
        public static Color SettingsHeaderFooterTextColor => new Color(136, 137, 142);
        public static Color NavigationBarButton { get; } = new Color(208, 34, 41);
        /// <summary>
        /// Follows AccentColor, as DiskSpaceUsed and FirstRunGoToAppButtonBackground also do, so
        /// all three always match the accent.
        /// </summary>
        public static Color SectionBarSelected => AccentColor;
        public static Color SectionBarSelectedTextColor { get; } = new Color(255, 255, 255);
        public static Color BaseSectionBarSelectedTextColor => NormalTextColor;
        public static Color VitrineSectionBackground { get; } = new Color(37, 57, 63);
        public static Color ArchivePublicationDateText { get; } = new Color(49, 49, 49);
        public static Color ArchiveSectionBackground => BackgroundColor;
        public static Color ArchiveSectionSeperator { get; } = new Color(134, 143, 148);
        public static Color VitrineHeaderBackground { get; } = new Color(27, 47, 53);
        public static Color VitrineFooterBackground { get; } = new Color(27, 47, 53);
        public static Color SideMenuBackground => BackgroundColor;
        public static Color SideMenuSelected => new Color(61, 60, 60);
        public static Color SideMenuSetting { get; } = new Color(37, 57, 63);
        public static Color SideMenuSubSetting { get; } = new Color(0, 25, 35);
        public static Color SideMenuSeperator { get; } = new Color(218, 230, 233);
        public static Color DiskSpaceUsed => AccentColor;
        public static Color DiskSpaceUnused { get; } = new Color(218, 230, 233);
        public static Color SettingSelectedItemBackground => BackgroundColor;
        public static Color SettingDetailBackground => BackgroundColor;
        public static Color SettingDetailItemBackground { get; } = new Color(37, 57, 63);
        public static Color SideMenuItemText { get; } = new Color(134, 143, 148);
        public static Color SpaceAvailableText { get; } = new Color(134, 143, 148);
        public static Color DeleteAllText { get; } = new Color(134, 143, 148);
        public static Color FirstRunBackground { get; } = new Color(255, 255, 255);
        public static Color FirstRunText { get; } = new Color(27, 47, 53);
        public static Color FirstRunGoToAppButtonBackground => AccentColor;
        public static Color FirstRunGoToAppButtonTextColor => new Color(255, 255, 255);

        public static Color SplashScreen => new Color(002, 117, 191);

        //TitleSpecific Colors
        public static Dictionary<string, Color> TabColor = new Dictionary<string, Color>
        {
            { "Nieuws".ToLower(), new Color(050, 050, 048) },
            { "Regio".ToLower(), new Color(000, 117, 191) },
            { "Sport".ToLower(), new Color(209, 010, 017) },
            { "extra".ToLower(), new Color(255, 144, 000) },
            { "bv&co".ToLower(), new Color(255, 144, 000) }
        };

        /// <summary>
        /// Null rather than an empty dictionary, so callers must check for null before looking up a
        /// tab.
        /// </summary>
        public static Dictionary<string, Color> TabTextColor { get; } = null;
    }
}
