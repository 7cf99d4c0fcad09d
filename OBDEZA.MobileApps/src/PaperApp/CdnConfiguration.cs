/*
 * Fixed CDN settings: Anchor is always Bottom and FitMode is always null.
 */
using OBDEZA.MobileApps.Utilities.Cdn;

namespace OBDEZA.MobileApps.PaperApp
{
    public class CdnConfiguration : ICdnConfiguration
    {
        public Anchor? Anchor => Utilities.Cdn.Anchor.Bottom;
        public FitMode? FitMode => null;
    }
}
