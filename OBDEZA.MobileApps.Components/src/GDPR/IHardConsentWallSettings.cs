namespace OBDEZA.MobileApps.Components.GDPR
{
    public interface IHardConsentWallSettings
    {
        /// <summary>True once the user agreed on the hard consent wall.</summary>
        bool Agreed { get; set; }

        /// <summary>True when the wall is enabled and the user has not agreed yet.</summary>
        bool ShouldShowWall { get; }
    }
}
