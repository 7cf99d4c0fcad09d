// Stands in for the publisher's news API: builds the JSON answers (overview, archive, cities, edition info
// and data, authorization, share links, version info, ad definitions) from the catalogue and the request.
// Every URL written here uses the app's real host names; the device's PAPERAPP_HOSTS map sends them here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.Json;

namespace NewsApi
{
    public static class Hosts
    {
        public const string Api = "https://newsapi.dailypaper.example/api/v2";
        public const string Ads = "https://shared.publisher.example/paperapp/dfp/prod";
        public const string Replica = "https://replica.dailypaper.example";
        public const string Cdn = "https://cdn.dailypaper.example";
        public const string Site = "https://www.dailypaper.example";
        public const string Interactive = "https://interactive.dailypaper.example";

        public static readonly string[] Trackers =
        {
            "prod.tracker.example", "preview.tracker.example", "prodh.tracker.example", "previewh.tracker.example",
            "prod-partner.tracker.example", "preview-partner.tracker.example", "prodh-partner.tracker.example", "previewh-partner.tracker.example"
        };
    }

    public class Answers
    {
        private readonly Catalogue _catalogue;

        public Answers(Catalogue catalogue)
        {
            _catalogue = catalogue;
        }

        public static string EditionUrl(Edition e) => $"{Hosts.Api}/publication/edition/{e.Code}/{e.DateKey}";

        private static string Cover(Edition e, string kind) => $"{Hosts.Cdn}/images/covers/{e.Code}/{e.DateKey}/{kind}.jpg";

        private Dictionary<string, object> PublicationFields(Edition e)
        {
            var s = e.Series;
            return new Dictionary<string, object>
            {
                ["ReplicaId"] = s.Replica ? e.ReplicaId : null,
                ["ReplicaProductId"] = s.Replica ? e.ReplicaProductId : null,
                ["Url"] = EditionUrl(e),
                ["Name"] = s.Name,
                ["PublicationCode"] = s.PublicationCode,
                ["ProductCode"] = _catalogue.File.ProductCode,
                ["EditionCode"] = s.EditionCode,
                ["BookCode"] = s.BookCode,
                ["CoverImagePortraitOptimized"] = Cover(e, "portrait-optimized"),
                ["CoverImageLandscapeOptimized"] = Cover(e, "landscape-optimized"),
                ["CoverImagePortraitReplica"] = Cover(e, "portrait-replica"),
                ["CoverImageLandscapeReplica"] = Cover(e, "landscape-replica"),
                ["PublicationDate"] = e.Date,
                ["ExpiryDate"] = e.ExpiryDate,
                ["OptimizedAvailable"] = s.Optimized,
                ["ReplicaAvailable"] = s.Replica,
                ["ReplicaVersion"] = _catalogue.File.ReplicaVersion,
                ["IsPreview"] = s.Preview,
                ["IsSpecial"] = s.Special
            };
        }

        /// <summary>List entry of an overview or archive; Size 1..4 (Small..ExtraLarge) by position.</summary>
        private Dictionary<string, object> Publication(Edition e, int sequence)
        {
            var p = PublicationFields(e);
            p["OptmizedVersion"] = _catalogue.File.OptimizedVersion;
            p["Size"] = sequence == 0 ? 4 : sequence < 3 ? 2 : 1;
            p["Sequence"] = sequence;
            return p;
        }

        private static Dictionary<string, object> WithHash(Dictionary<string, object> body, string requestKey)
        {
            body["Hash"] = Catalogue.Hash(JsonSerializer.Serialize(body) + "|" + requestKey);
            return body;
        }

        public Dictionary<string, object> Overview(Region region, bool preview, string requestKey)
        {
            var editions = _catalogue.ForRegion(region, preview, false)
                .Where(e => e.DaysAgo < _catalogue.File.OverviewDays)
                .OrderByDescending(e => e.Date).ThenBy(e => e.Series.Category).ToList();
            return WithHash(new Dictionary<string, object>
            {
                ["PublicationList"] = new { Publications = editions.Select(Publication).ToList(), HasMoreItems = false },
                ["DataLayer"] = DataLayer("vitrine", region, editions.Count)
            }, requestKey);
        }

        /// <summary>One category's page; pageNumber counts from 1 (the archive call carries page 1).</summary>
        public object CategoryPage(Category category, Region region, bool preview, bool showExpired, int pageNumber, int pageSize)
        {
            var all = _catalogue.ForRegion(region, preview, showExpired).Where(e => e.Series.Category == category.Code).ToList();
            var skip = (Math.Max(1, pageNumber) - 1) * pageSize;
            var page = all.Skip(skip).Take(pageSize).Select((e, i) => Publication(e, skip + i)).ToList();
            return new
            {
                category.Name,
                category.Code,
                PublicationList = new { Publications = page, HasMoreItems = skip + pageSize < all.Count }
            };
        }

        public Dictionary<string, object> Archive(Region region, bool preview, bool showExpired, int pageSize, string requestKey)
        {
            var categories = _catalogue.File.Categories.Select(c => CategoryPage(c, region, preview, showExpired, 1, pageSize)).ToList();
            return WithHash(new Dictionary<string, object>
            {
                ["Categories"] = categories,
                ["DataLayer"] = DataLayer("archive", region, categories.Count)
            }, requestKey);
        }

        private Dictionary<string, string> DataLayer(string pageType, Region region, int count)
        {
            return new Dictionary<string, string>
            {
                ["page_type"] = pageType,
                ["brand"] = _catalogue.File.Brand,
                ["region"] = region.Name,
                ["region_zip"] = region.Zip,
                ["item_count"] = count.ToString()
            };
        }

        /// <summary>The edition's description; withData adds the web reader layout, assets, images and pages.</summary>
        public Dictionary<string, object> Info(Edition e, bool withData, int includedLayoutPageCount)
        {
            var s = e.Series;
            var info = PublicationFields(e);
            var pages = Enumerable.Range(1, Math.Max(0, s.Pages)).ToList();
            info["OptimizedVersion"] = _catalogue.File.OptimizedVersion;
            info["TableOfContent"] = pages.Select(n => new { PageId = PageId(e, n), Url = EditionUrl(e) + "/page/" + n, Section = _catalogue.SectionOf(e, n), PageNumber = n }).ToList();
            var sections = pages.GroupBy(n => _catalogue.SectionOf(e, n)).Select(g => new { Name = g.Key, StartPageNumber = g.First() }).ToList();
            info["OptimizedSections"] = s.Optimized ? sections : sections.Take(0).ToList();
            info["ReplicaSections"] = s.Replica ? sections : sections.Take(0).ToList();
            info["DataLayer"] = new Dictionary<string, string> { ["publication_code"] = s.PublicationCode, ["publication_date"] = e.DateKey, ["free"] = e.Free.ToString().ToLowerInvariant() };
            if (!withData)
            {
                return info;
            }

            var content = pages.Select(n => Page(e, n)).ToList();
            var preload = content.Take(Math.Max(0, includedLayoutPageCount)).Select(p => new { ExternalId = p["ExternalId"], Body = p["Body"], PageNumber = p["PageNumber"] });
            var layout = File.ReadAllText(Path.Combine(_catalogue.Folder, "webreader", "layout.html"))
                .Replace("{{TITLE}}", WebUtility.HtmlEncode(s.Name + " " + e.Date.ToString("d MMMM yyyy")))
                .Replace("{{KEY}}", WebUtility.HtmlEncode(EditionUrl(e)))
                .Replace("{{PAGECOUNT}}", s.Pages.ToString())
                .Replace("{{PRELOAD}}", JsonSerializer.Serialize(preload).Replace("</", "<\\/"));
            var web = $"{Hosts.Api}/webreader/{_catalogue.File.OptimizedVersion}/";
            info["Layout"] = layout;
            info["Assets"] = new[]
            {
                new { FileName = "reader.css", DownloadUrl = web + "reader.css", Type = 1 },
                new { FileName = "reader.js", DownloadUrl = web + "reader.js", Type = 2 },
                new { FileName = "reader-bundle.zip", DownloadUrl = web + "reader-bundle.zip", Type = 3 },
                new { FileName = "icons.svg", DownloadUrl = web + "icons.svg", Type = 5 }
            };
            info["Images"] = new[] { new { FileName = "cover.jpg", DownloadUrl = Cover(e, "portrait-optimized"), Caption = s.Name } };
            info["Pages"] = content;
            return info;
        }

        public static string PageId(Edition e, int n) => $"{e.Code}-{e.DateKey}-{n}";

        public Dictionary<string, object> Page(Edition e, int n)
        {
            var id = PageId(e, n);
            var section = _catalogue.SectionOf(e, n);
            var ad = n == e.Series.AdPage ? AdsFor("interstitial", e.Code).FirstOrDefault() : null;
            var title = $"{section}: {e.Series.Name}, pagina {n}";
            string body;
            var images = new List<object>();
            if (ad != null)
            {
                body = $"<div class=\"ad\" data-creative=\"{ad.Id}\"><a href=\"{ad.ClickUrl}\"><img src=\"{ad.Id}.jpg\" alt=\"\"></a></div>";
                images.Add(new { FileName = ad.Id + ".jpg", DownloadUrl = $"{Hosts.Cdn}/images/ads/{ad.Id}-portrait.jpg", Caption = "" });
            }
            else
            {
                body = $"<article data-article-id=\"{id}\"><h1>{WebUtility.HtmlEncode(title)}</h1><img src=\"{id}.jpg\" alt=\"\">"
                       + $"<p>Nieuws van {e.Date:d MMMM yyyy} in de rubriek {WebUtility.HtmlEncode(section)}.</p>"
                       + $"<p><a href=\"paper://share?articleid={id}\">Delen</a> <a href=\"paper://share?externalarticleid={id}\">Delen via de site</a> "
                       + $"<a href=\"paper://correct?articleid={id}\">Fout gezien?</a> <a href=\"{Hosts.Site}/cnt/{id}\">Lees online</a></p></article>";
                images.Add(new { FileName = id + ".jpg", DownloadUrl = $"{Hosts.Cdn}/images/pages/{e.Code}/{e.DateKey}/{n}.jpg", Caption = title });
            }
            return new Dictionary<string, object>
            {
                ["PublicationUrl"] = EditionUrl(e),
                ["Body"] = body,
                ["ExternalId"] = id,
                ["Images"] = images,
                ["AdheseAds"] = ad == null ? new List<object>() : new List<object> { new { CreativeId = ad.Id } },
                ["Assets"] = new List<object>(),
                ["Title"] = title,
                ["Section"] = section,
                ["Version"] = _catalogue.File.OptimizedVersion,
                ["PageType"] = ad != null ? 2 : 1,
                ["PageNumber"] = n,
                ["DataLayer"] = new Dictionary<string, string> { ["page_number"] = n.ToString(), ["section"] = section, ["publication_code"] = e.Code }
            };
        }

        /// <summary>
        /// As an anonymous, unpaid reader: an edition is readable when every edition matching the date
        /// and the given codes is marked free, or when a purchase token comes along.
        /// </summary>
        public bool Authorized(string dateKey, string bookOrEdition, string productCode, string editionCode, string bookCode, bool hasToken)
        {
            var matches = _catalogue.Editions.Where(e => e.DateKey == dateKey
                                                         && Same(productCode, _catalogue.File.ProductCode)
                                                         && Same(editionCode, e.Series.EditionCode)
                                                         && Same(bookCode, e.Series.BookCode)).ToList();
            var bySegment = matches.Where(e => Same(bookOrEdition, e.Series.BookCode) || Same(bookOrEdition, e.Series.EditionCode)).ToList();
            if (bySegment.Count > 0)
            {
                matches = bySegment;
            }
            return matches.Count > 0 && (hasToken || matches.All(e => e.Free));
        }

        private static bool Same(string asked, string value) => string.IsNullOrEmpty(asked) || string.Equals(asked, value, StringComparison.OrdinalIgnoreCase);

        /// <summary>Share link of an article (page) id "{publicationCode}-{yyyyMMdd}-{page}"; null when unknown.</summary>
        public object Share(string articleId)
        {
            var parts = (articleId ?? string.Empty).Split('-');
            if (parts.Length != 3 || !int.TryParse(parts[2], out var n))
            {
                return null;
            }
            var e = _catalogue.Find(parts[0], parts[1]);
            if (e == null || n < 1 || n > e.Series.Pages)
            {
                return null;
            }
            return new { Url = $"{Hosts.Site}/cnt/{articleId}", Title = $"{_catalogue.SectionOf(e, n)}: {e.Series.Name}", ArticleId = articleId };
        }

        public class AdEntry
        {
            public string Id { get; set; }
            public string Type { get; set; }
            public string PublicationCode { get; set; }
            public string Page { get; set; }
            public string Duration { get; set; }
            public string ClickUrl { get; set; }
        }

        public List<AdEntry> Ads() => JsonSerializer.Deserialize<List<AdEntry>>(File.ReadAllText(Path.Combine(_catalogue.Folder, "ads.json")), Catalogue.ReadOptions);

        public IEnumerable<AdEntry> AdsFor(string type, string publicationCode)
        {
            return Ads().Where(a => a.Type == type && string.Equals(a.PublicationCode ?? string.Empty, publicationCode ?? string.Empty, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>A definition file name is "{type}" or "{type}_{publicationCode}".</summary>
        public object AdDefinitions(string brand, string name)
        {
            var cut = name.IndexOf('_');
            var type = cut < 0 ? name : name.Substring(0, cut);
            var code = cut < 0 ? null : name.Substring(cut + 1);
            return AdsFor(type, code).Select(a => new Dictionary<string, string> { ["type"] = a.Type, ["DFP_URL"] = $"{Hosts.Ads}/{brand}/ad/{a.Id}.json" }).ToList();
        }

        public object Ad(string brand, string id)
        {
            var a = Ads().FirstOrDefault(x => x.Id == id);
            if (a == null)
            {
                return null;
            }
            return new Dictionary<string, string>
            {
                ["type"] = a.Type,
                ["page"] = a.Page ?? string.Empty,
                ["click_url"] = a.ClickUrl,
                ["impression_url"] = $"{Hosts.Ads}/{brand}/impression/{a.Id}",
                ["src_landscape"] = $"{Hosts.Cdn}/images/ads/{a.Id}-landscape.jpg",
                ["src_portrait"] = $"{Hosts.Cdn}/images/ads/{a.Id}-portrait.jpg",
                ["duration"] = a.Duration ?? string.Empty
            };
        }

        public class VersionFile
        {
            public string LatestVersion { get; set; }
            public string MinimumVersion { get; set; }
            public string Message { get; set; }
            public string StoreUrl { get; set; }
        }

        /// <summary>
        /// The update information of one platform as the app reads it (GET {api}/version/{platform}):
        /// the newest version in the store and the oldest one that may still download editions. The
        /// app compares them with its own version; null for a platform the data folder doesn't list.
        /// </summary>
        public object VersionInfo(string platform)
        {
            var all = JsonSerializer.Deserialize<Dictionary<string, VersionFile>>(File.ReadAllText(Path.Combine(_catalogue.Folder, "version.json")), Catalogue.ReadOptions);
            var v = all.FirstOrDefault(p => string.Equals(p.Key, platform, StringComparison.OrdinalIgnoreCase)).Value;
            return v == null ? null : new { v.LatestVersion, v.MinimumVersion, v.Message, v.StoreUrl };
        }
    }
}
