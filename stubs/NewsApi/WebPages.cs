// Stands in for the publisher's web sites (paywall and contact forms, account pages, public article pages,
// help pages): plain HTML pages built from data/site.json, the catalogue and the request. Sign-in is not
// rebuilt: the account endpoints answer as for an anonymous visitor.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;

namespace NewsApi
{
    public class SiteFile
    {
        public string PaywallId { get; set; }
        public string MessageFormId { get; set; }
        public string ContactEmail { get; set; }
        public string ContactPhone { get; set; }
        public List<Product> Products { get; set; } = new List<Product>();
        public Dictionary<string, string> Pages { get; set; } = new Dictionary<string, string>();
    }

    public class Product
    {
        public string ProductId { get; set; }
        public string Abocode { get; set; }
        public string Label { get; set; }
    }

    public static class WebPages
    {
        public static SiteFile Site(string folder) =>
            JsonSerializer.Deserialize<SiteFile>(File.ReadAllText(Path.Combine(folder, "site.json")), Catalogue.ReadOptions);

        private static string E(string text) => WebUtility.HtmlEncode(text ?? string.Empty);

        public static string Html(string title, string body) =>
            $"<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>{E(title)}</title></head><body><h1>{E(title)}</h1>\n{body}\n</body></html>";

        /// <summary>
        /// The paywall: for the asked publication date it names that day's editions, and links to buy
        /// (store links "mobileapp//playstore/abocode/..?mobileapp={productId}"), restore, log in
        /// (the app's authentication redirect), log out, mail and phone.
        /// </summary>
        public static string Paywall(Catalogue catalogue, SiteFile site, string publicationDate)
        {
            var body = new StringBuilder();
            if (DateTime.TryParse(publicationDate, out var date))
            {
                var editions = catalogue.Editions.Where(e => e.Date == date.Date).ToList();
                body.Append($"<p id=\"edition\">Editie van {date:d MMMM yyyy}: {E(string.Join(", ", editions.Select(e => e.Series.Name)))}</p>\n");
                body.Append(editions.Any(e => e.Free) ? "<p>Een deel van deze editie is gratis te lezen.</p>\n" : "<p>Deze editie is voorbehouden aan abonnees.</p>\n");
            }
            body.Append("<ul>\n");
            foreach (var p in site.Products)
            {
                body.Append($"<li><a id=\"buy-{E(p.Abocode)}\" href=\"{Hosts.Interactive}/mobileapp//playstore/abocode/{E(p.Abocode)}?mobileapp={E(p.ProductId)}\">{E(p.Label)}</a></li>\n");
            }
            body.Append($"<li><a id=\"restore\" href=\"{Hosts.Interactive}/mobileapp//playstore/restore?action=restore\">Aankopen herstellen</a></li>\n");
            body.Append($"<li><a id=\"login\" href=\"{Hosts.Api}/authentication/setcookies?cookies=&amp;iv=\">Aanmelden</a></li>\n");
            body.Append($"<li><a id=\"logout\" href=\"{Hosts.Site}/account/logout\">Afmelden</a></li>\n");
            body.Append($"<li><a id=\"mail\" href=\"mailto:{E(site.ContactEmail)}\">{E(site.ContactEmail)}</a></li>\n");
            var digits = new string((site.ContactPhone ?? string.Empty).Where(char.IsDigit).ToArray());
            body.Append($"<li><a id=\"phone\" href=\"tel:{digits}\">{E(site.ContactPhone)}</a></li>\n</ul>");
            return Html("Lees verder met een abonnement", body.ToString());
        }

        /// <summary>The contact form echoes the device details the app puts on its URL.</summary>
        public static string MessageForm(IEnumerable<KeyValuePair<string, string>> query)
        {
            var fields = string.Concat(query.Where(q => q.Key != "ID")
                .Select(q => $"<input type=\"hidden\" name=\"{E(q.Key)}\" value=\"{E(q.Value)}\">\n"));
            return Html("Stuur ons een bericht", $"<form method=\"post\">\n{fields}<textarea name=\"message\"></textarea>\n<button type=\"submit\">Versturen</button></form>");
        }

        public static string Article(Catalogue catalogue, string articleId)
        {
            var parts = articleId.Split('-');
            var edition = parts.Length == 3 ? catalogue.Find(parts[0], parts[1]) : null;
            if (edition == null || !int.TryParse(parts[2], out var n) || n < 1 || n > edition.Series.Pages)
            {
                return null;
            }
            return Html($"{catalogue.SectionOf(edition, n)}: {edition.Series.Name}",
                $"<p>Verschenen op {edition.Date:d MMMM yyyy}, pagina {n}.</p><p><a href=\"{Hosts.Site}/digitaallezen\">Lees de krant digitaal</a></p>");
        }
    }
}
