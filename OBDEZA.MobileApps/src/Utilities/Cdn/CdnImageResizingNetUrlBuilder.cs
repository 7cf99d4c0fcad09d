/*
 * All three overloads feed one Build step. It first strips any resize commands already in the
 * query, then appends the requested ones through QueryStringBuilder in a fixed order: width,
 * height, mode, anchor, quality, scale. The height-only overload passes width 0, so only height is
 * set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBDEZA.MobileApps.Utilities.Network;

namespace OBDEZA.MobileApps.Utilities.Cdn
{
    /// <summary>
    /// Builds image URLs for a CDN that resizes with ImageResizer-style query commands (width,
    /// height, mode, anchor, quality, scale). Commands already on the URL are replaced. Sizes of 0
    /// or less are left out so the CDN keeps that dimension.
    /// </summary>
    public class CdnImageResizingNetUrlBuilder : ICdnUrlBuilder
    {
        /// <summary>
        /// These names are matched against the lower-cased parameter name when stripping, so they
        /// must stay the same as the names Build appends.
        /// </summary>
        private static readonly string[] Commands = { "width", "height", "mode", "anchor", "quality", "scale" };

        public string ApplyCdnConversion(string url, int height)
        {
            return Build(url, 0, height, null, null, null, false);
        }

        public string ApplyCdnConversion(string url, int width, int height, FitMode? fitMode, Anchor? anchor)
        {
            return Build(url, width, height, fitMode, anchor, null, false);
        }

        public string ApplyCdnConversion(string url, int width, int height, FitMode fitMode, int quality, bool allowUpscale)
        {
            return Build(url, width, height, fitMode, null, quality, allowUpscale);
        }

        private static string Build(string url, int width, int height, FitMode? fitMode, Anchor? anchor, int? quality, bool allowUpscale)
        {
            if (string.IsNullOrEmpty(url))
            {
                return url;
            }

            var builder = new QueryStringBuilder(StripCommands(url));
            if (width > 0)
            {
                builder.Append("width", width.ToString());
            }
            if (height > 0)
            {
                builder.Append("height", height.ToString());
            }
            if (fitMode.HasValue)
            {
                // The enum name is lower-cased: FitMode.Crop gives mode=crop.
                builder.Append("mode", fitMode.Value.ToString().ToLowerInvariant());
            }
            if (anchor.HasValue)
            {
                // The name is lower-cased and "center" is added: Anchor.Top gives
                // anchor=topcenter, and Middle gives middlecenter.
                builder.Append("anchor", anchor.Value.ToString().ToLowerInvariant() + "center");
            }
            if (quality.HasValue && quality.Value > 0)
            {
                // Quality is capped at 100, so 150 becomes quality=100. A value of 0 or less
                // leaves it out.
                builder.Append("quality", Math.Min(quality.Value, 100).ToString());
            }
            if (allowUpscale)
            {
                builder.Append("scale", "both");
            }

            return builder.Result;
        }

        private static string StripCommands(string url)
        {
            var queryIndex = url.IndexOf('?');
            if (queryIndex < 0)
            {
                return url;
            }

            // The query is split on '&' with empty pieces dropped. A parameter is kept only when
            // its name before '=' is not a command, so "a.jpg?Width=5&v=2" keeps only v=2.
            var kept = url.Substring(queryIndex + 1).Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries)
                .Where(p => !Commands.Contains(p.Split('=')[0].ToLowerInvariant()))
                .ToList();
            // When nothing is left the '?' goes as well, so "a.jpg?width=5" becomes "a.jpg".
            return url.Substring(0, queryIndex) + (kept.Count > 0 ? "?" + string.Join("&", kept) : string.Empty);
        }
    }
}
