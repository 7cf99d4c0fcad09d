// Stands in for the publisher's servers: the catalogue of editions they publish, read from data/catalogue.json
// and data/cities.json. Edition dates are counted back from today, so the catalogue never goes stale.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace NewsApi
{
    public class CatalogueFile
    {
        public string Brand { get; set; }
        public string ProductCode { get; set; }
        public int OverviewDays { get; set; }
        public int ExpiresAfterDays { get; set; }
        public int OptimizedVersion { get; set; }
        public int ReplicaVersion { get; set; }
        public List<Region> Regions { get; set; } = new List<Region>();
        public List<Category> Categories { get; set; } = new List<Category>();
        public List<string> Sections { get; set; } = new List<string>();
        public List<Series> Series { get; set; } = new List<Series>();
    }

    public class Region
    {
        public string Zip { get; set; }
        public string Name { get; set; }
    }

    public class Category
    {
        public int Code { get; set; }
        public string Name { get; set; }
    }

    /// <summary>One title appearing every Step days from FromDaysAgo back to ToDaysAgo (negative: in the future).</summary>
    public class Series
    {
        public int Category { get; set; }
        public List<string> Regions { get; set; } = new List<string>();
        public string PublicationCode { get; set; }
        public string Name { get; set; }
        public string EditionCode { get; set; }
        public string BookCode { get; set; }
        public int FromDaysAgo { get; set; }
        public int ToDaysAgo { get; set; }
        public int Step { get; set; } = 1;
        public List<int> FreeDaysAgo { get; set; } = new List<int>();
        public int Pages { get; set; }
        public int AdPage { get; set; }
        public bool Preview { get; set; }
        public bool Special { get; set; }
        public bool Optimized { get; set; } = true;
        public bool Replica { get; set; } = true;
    }

    public class City
    {
        public string CityName { get; set; }
        public string CityNameMaster { get; set; }
        public string ZipCodeMaster { get; set; }
        public string ZipCode { get; set; }
    }

    public class Edition
    {
        public Series Series { get; set; }
        public DateTime Date { get; set; }
        public int DaysAgo { get; set; }
        public bool Free { get; set; }
        public DateTime ExpiryDate { get; set; }
        public string DateKey => Date.ToString("yyyyMMdd");
        public string Code => Series.PublicationCode;
        public string ReplicaId => DateKey + Series.EditionCode;
        public string ReplicaProductId => Series.PublicationCode.ToLowerInvariant();
    }

    public class Catalogue
    {
        public static readonly JsonSerializerOptions ReadOptions = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };

        public CatalogueFile File { get; private set; }
        public List<City> Cities { get; private set; }
        public List<Edition> Editions { get; private set; }
        public DateTime Today { get; private set; }
        public string Folder { get; private set; }

        /// <summary>Read afresh for every request, so edits to the data folder show in the next answer.</summary>
        public static Catalogue Load(string folder, DateTime today)
        {
            var file = JsonSerializer.Deserialize<CatalogueFile>(System.IO.File.ReadAllText(Path.Combine(folder, "catalogue.json")), ReadOptions);
            var cities = JsonSerializer.Deserialize<List<City>>(System.IO.File.ReadAllText(Path.Combine(folder, "cities.json")), ReadOptions);
            // Dates go out without a zone ("2024-01-31T00:00:00"), so no client shifts them to another day.
            today = DateTime.SpecifyKind(today.Date, DateTimeKind.Unspecified);
            var editions = new List<Edition>();
            foreach (var series in file.Series)
            {
                for (var daysAgo = series.FromDaysAgo; daysAgo <= series.ToDaysAgo; daysAgo += Math.Max(1, series.Step))
                {
                    var date = today.AddDays(-daysAgo);
                    editions.Add(new Edition
                    {
                        Series = series,
                        Date = date,
                        DaysAgo = daysAgo,
                        Free = series.FreeDaysAgo.Contains(daysAgo),
                        ExpiryDate = date.AddDays(file.ExpiresAfterDays)
                    });
                }
            }
            return new Catalogue { File = file, Cities = cities, Editions = editions.OrderByDescending(e => e.Date).ToList(), Today = today, Folder = folder };
        }

        /// <summary>A city's zip leads to its master zip, which names the region.</summary>
        public Region RegionFor(string zip)
        {
            var master = Cities.FirstOrDefault(c => c.ZipCode == zip)?.ZipCodeMaster ?? zip;
            return File.Regions.FirstOrDefault(r => r.Zip == master);
        }

        /// <summary>Editions of a region; preview editions only when asked for, expired ones only when shown.</summary>
        public IEnumerable<Edition> ForRegion(Region region, bool preview, bool showExpired)
        {
            return Editions.Where(e => e.Series.Regions.Contains(region.Zip)
                                       && (preview || !e.Series.Preview)
                                       && (showExpired || e.ExpiryDate >= Today));
        }

        public Edition Find(string publicationCode, string dateKey)
        {
            return Editions.FirstOrDefault(e => string.Equals(e.Code, publicationCode, StringComparison.OrdinalIgnoreCase) && e.DateKey == dateKey);
        }

        public Edition FindReplica(string productId, string replicaId)
        {
            return Editions.FirstOrDefault(e => e.Series.Replica && e.ReplicaProductId == productId && e.ReplicaId == replicaId);
        }

        public string SectionOf(Edition edition, int pageNumber)
        {
            var sections = File.Sections;
            return sections[(pageNumber - 1) * sections.Count / Math.Max(1, edition.Series.Pages)];
        }

        public static string Hash(string text)
        {
            return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(text))).ToLowerInvariant();
        }
    }
}
