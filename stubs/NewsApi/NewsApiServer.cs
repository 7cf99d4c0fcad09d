// Stands in for the publisher's servers on this machine: one web server answering for the news API, the ad
// storage, the replica page service, the image CDN, the trackers and the web sites. Paths are distinct per
// host, so it also works when a client keeps the loopback address as Host; trackers are told apart by Host
// (or by being a POST no other route takes). Every request is logged to stdout; /_stats counts them.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Primitives;

namespace NewsApi
{
    /// <summary>
    /// Builds one ASP.NET Core app from a data folder that must contain catalogue.json. Main runs
    /// it until shutdown, and Start returns it already started, with the bound address in app.Urls.
    /// Each handler calls Load, which builds a new Catalogue from that folder and today's date, and
    /// gets its answer from Answers, WebPages or Media; WebPages.Site likewise reads site.json
    /// again on each use. Two middlewares run before routing: the outer one waits for the rest of
    /// the pipeline, then adds to the shared counts and logs the final status, while the inner one
    /// appends the first region's zip to the three zip-less publication paths so they match the
    /// routes. Requests that no route takes reach the fallback, which answers tracker hosts and
    /// unrouted POSTs with an empty 200, serves the GET help pages listed in site.json, and returns
    /// 404 for anything else.
    /// </summary>
    public static class NewsApiServer
    {
        private static readonly JsonSerializerOptions Json = new JsonSerializerOptions { PropertyNamingPolicy = null };

        public static void Main(string[] args)
        {
            var app = Create(args, null);
            app.Start();
            Console.WriteLine("NewsApi serving " + string.Join(", ", app.Urls) + " from " + app.Configuration["data"]);
            app.WaitForShutdown();
        }

        /// <summary>Starts the server on the given URL (port 0 picks a free one; see app.Urls) with a data folder.</summary>
        public static WebApplication Start(string url, string dataFolder)
        {
            var app = Create(new[] { "--urls", url }, dataFolder);
            app.StartAsync().GetAwaiter().GetResult();
            return app;
        }

        public static WebApplication Create(string[] args, string dataFolder)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            var folder = Path.GetFullPath(dataFolder ?? builder.Configuration["data"] ?? Path.Combine(AppContext.BaseDirectory, "data"));
            if (!File.Exists(Path.Combine(folder, "catalogue.json")))
            {
                throw new DirectoryNotFoundException("No catalogue.json in the data folder " + folder);
            }
            builder.Configuration["data"] = folder;
            var app = builder.Build();
            var counts = new ConcurrentDictionary<string, int>();
            void Hit(string kind) => counts.AddOrUpdate(kind, 1, (k, v) => v + 1);
            Catalogue Load() => Catalogue.Load(folder, DateTime.Today);

            app.Use(async (ctx, next) =>
            {
                await next();
                Hit("requests");
                Console.WriteLine($"{ctx.Request.Method} {ctx.Request.Host}{ctx.Request.Path}{ctx.Request.QueryString} -> {ctx.Response.StatusCode}");
            });

            // A reader who has not chosen a city yet sends an empty zip ("publication/?", "publication/archive/?",
            // "publication/archive/1/?"): the catalogue's first region answers. Routing runs after this rewrite.
            app.Use(async (ctx, next) =>
            {
                var path = ctx.Request.Path.Value ?? string.Empty;
                if (path == "/api/v2/publication/" || path == "/api/v2/publication/archive/" || Regex.IsMatch(path, @"^/api/v2/publication/archive/\d+/$"))
                {
                    ctx.Request.Path = path + Load().File.Regions.First().Zip;
                }
                await next();
            });
            app.UseRouting();

            app.MapGet("/_stats", () => Results.Json(counts.OrderBy(c => c.Key).ToDictionary(c => c.Key, c => c.Value), Json));

            // News API (newsapi.dailypaper.example/api/v2)
            app.MapGet("/api/v2/publication/cities", () => Results.Json(Load().Cities, Json));
            app.MapGet("/api/v2/publication/{zip}", (string zip, HttpRequest r) =>
            {
                var c = Load();
                var region = c.RegionFor(zip);
                return region == null ? NotFound("zip " + zip) : Results.Json(new Answers(c).Overview(region, Flag(r, "preview"), RequestKey(r)), Json);
            });
            app.MapGet("/api/v2/publication/archive/{zip}", (string zip, HttpRequest r) =>
            {
                var c = Load();
                var region = c.RegionFor(zip);
                return region == null ? NotFound("zip " + zip)
                    : Results.Json(new Answers(c).Archive(region, Flag(r, "preview"), Flag(r, "showExpired"), Number(r, "pageSize", 10), RequestKey(r)), Json);
            });
            app.MapGet("/api/v2/publication/archive/{categoryCode:int}/{zip}", (int categoryCode, string zip, HttpRequest r) =>
            {
                var c = Load();
                var region = c.RegionFor(zip);
                var category = c.File.Categories.FirstOrDefault(x => x.Code == categoryCode);
                return region == null || category == null ? NotFound($"category {categoryCode} / zip {zip}")
                    : Results.Json(new { Category = new Answers(c).CategoryPage(category, region, Flag(r, "preview"), Flag(r, "showExpired"), Number(r, "pageNumber", 1), Number(r, "pageSize", 10)) }, Json);
            });
            app.MapGet("/api/v2/publication/edition/{code}/{date}", (string code, string date) =>
            {
                var c = Load();
                var e = c.Find(code, date);
                return e == null ? NotFound("edition " + code + " " + date) : Results.Json(new Answers(c).Info(e, false, 0), Json);
            });
            app.MapGet("/api/v2/publication/edition/{code}/{date}/data", (string code, string date, HttpRequest r) =>
            {
                var c = Load();
                var e = c.Find(code, date);
                return e == null ? NotFound("edition " + code + " " + date)
                    : !Readable(e, r) ? Forbidden(e)
                    : Results.Json(new Answers(c).Info(e, true, Number(r, "includedLayoutPageCount", 0)), Json);
            });
            app.MapGet("/api/v2/publication/edition/{code}/{date}/page/{n:int}", (string code, string date, int n, HttpRequest r) =>
            {
                var c = Load();
                var e = c.Find(code, date);
                return e == null || n < 1 || n > e.Series.Pages ? NotFound("page " + n)
                    : !Readable(e, r) ? Forbidden(e)
                    : Results.Json(new Answers(c).Page(e, n), Json);
            });
            app.MapGet("/api/v2/authorization", (HttpRequest r) =>
            {
                var parts = ((string)r.Query["resource"] ?? string.Empty).Split('/');
                return parts.Length != 5 ? Results.BadRequest() : Authorization(Load(), parts[3], parts[4], r);
            });
            app.MapGet("/api/v2/content/plus/publication/{date}/{book}", (string date, string book, HttpRequest r) => Authorization(Load(), date, book, r));
            app.MapGet("/api/v2/webreader/{version:int}/{file}", (int version, string file) =>
            {
                var c = Load();
                var web = Path.Combine(folder, "webreader");
                if (version != c.File.OptimizedVersion)
                {
                    return NotFound("web reader version " + version);
                }
                if (file == "reader-bundle.zip")
                {
                    return Results.Bytes(Media.Zip(Path.Combine(web, "bundle")), "application/zip");
                }
                var type = file switch { "reader.css" => "text/css", "reader.js" => "application/javascript", "icons.svg" => "image/svg+xml", _ => null };
                return type == null ? NotFound(file) : Results.Bytes(File.ReadAllBytes(Path.Combine(web, file)), type);
            });
            app.MapGet("/api/v2/share/{kind}/{id}", (string kind, string id) =>
            {
                var share = kind == "article" || kind == "external" ? new Answers(Load()).Share(id) : null;
                return share == null ? NotFound("article " + id) : Results.Json(share, Json);
            });
            app.MapGet("/api/v2/version/{platform}", (string platform) =>
            {
                Hit("version");
                var info = new Answers(Load()).VersionInfo(platform);
                return info == null ? NotFound("platform " + platform) : Results.Json(info, Json);
            });
            app.MapGet("/api/v2/authentication/setcookies", () => Anonymous());

            // Ad storage and ad server (shared.publisher.example/paperapp/dfp/prod)
            app.MapGet("/paperapp/dfp/prod/{brand}/{name}.json", (string brand, string name) =>
            {
                var c = Load();
                return brand != c.File.Brand ? NotFound("brand " + brand) : Results.Json(new Answers(c).AdDefinitions(brand, name), Json);
            });
            app.MapGet("/paperapp/dfp/prod/{brand}/ad/{id}.json", (string brand, string id) =>
            {
                var ad = new Answers(Load()).Ad(brand, id);
                return ad == null ? NotFound("ad " + id) : Results.Json(ad, Json);
            });
            app.MapGet("/paperapp/dfp/prod/{brand}/impression/{id}", (string brand, string id) =>
            {
                Hit("impression");
                Hit("impression:" + id);
                return Results.Bytes(Media.Png(1, 1, 255), "image/png");
            });

            // Replica page service (replica.dailypaper.example)
            app.MapGet("/editions/{productId}/{replicaId}/pages", (string productId, string replicaId) =>
            {
                var e = Load().FindReplica(productId, replicaId);
                return e == null ? NotFound("replica " + replicaId)
                    : Results.Json(new { pages = Enumerable.Range(1, e.Series.Pages).Select(n => $"{Hosts.Replica}/editions/{productId}/{replicaId}/page/{n}.jpg").ToList() }, Json);
            });
            app.MapGet("/editions/{productId}/{replicaId}/page/{n:int}.jpg", (string productId, string replicaId, int n, HttpRequest r) =>
            {
                var e = Load().FindReplica(productId, replicaId);
                return e == null || n < 1 || n > e.Series.Pages ? NotFound("replica page " + n) : Image(r, 600, 800);
            });

            // Image CDN (cdn.dailypaper.example): covers/{code}/{date}/{kind}.jpg, pages/{code}/{date}/{n}.jpg, ads/{id}-{orientation}.jpg
            app.MapGet("/images/{**path}", (string path, HttpRequest r) =>
            {
                var c = Load();
                var p = path.Split('/');
                var known = p.Length == 4 && (p[0] == "covers" || p[0] == "pages") && c.Find(p[1], p[2]) != null
                            || p.Length == 2 && p[0] == "ads" && new Answers(c).Ads().Any(a => p[1].StartsWith(a.Id + "-"));
                return !known ? NotFound("image " + path) : path.Contains("landscape") ? Image(r, 800, 600) : p[0] == "pages" ? Image(r, 800, 533) : Image(r, 600, 800);
            });

            // Web sites (interactive.dailypaper.example, www.dailypaper.example, publisher.example)
            app.MapGet("/optiext/optiextension.dll", (HttpRequest r) =>
            {
                var site = WebPages.Site(folder);
                var id = (string)r.Query["ID"];
                return id == site.PaywallId ? Results.Content(WebPages.Paywall(Load(), site, r.Query["publicationDate"]), "text/html")
                    : id == site.MessageFormId ? Results.Content(WebPages.MessageForm(r.Query.Select(q => new System.Collections.Generic.KeyValuePair<string, string>(q.Key, q.Value))), "text/html")
                    : NotFound("form " + id);
            });
            app.MapGet("/conversiontoolbox/{action}.aspx", (string action) =>
                Results.Content(WebPages.Html("Toolbox: " + action, $"<p><a href=\"{Hosts.Interactive}/optiext/optiextension.dll?ID={WebPages.Site(folder).PaywallId}&amp;source=paper\">Abonnementen</a></p>"), "text/html"));
            app.MapGet("/cnt/{id}", (string id) =>
            {
                var html = WebPages.Article(Load(), id);
                return html == null ? NotFound("article " + id) : Results.Content(html, "text/html");
            });
            app.MapGet("/account/getappidentity", () => Anonymous());
            app.MapGet("/account/authorize", () => Anonymous());
            app.MapGet("/account/logout", () => Results.Content(WebPages.Html("Afgemeld", "<p>U bent afgemeld.</p>"), "text/html"));

            // Trackers (any path on the tracker hosts; a POST no route takes counts as tracking too), then the help pages.
            app.MapFallback(async ctx =>
            {
                var host = ctx.Request.Host.Host;
                if (Hosts.Trackers.Contains(host) || HttpMethods.IsPost(ctx.Request.Method))
                {
                    string body;
                    using (var reader = new StreamReader(ctx.Request.Body))
                    {
                        body = await reader.ReadToEndAsync();
                    }
                    Hit("tracker");
                    Hit("tracker:" + host);
                    Console.WriteLine($"[tracker] {host}{ctx.Request.Path}{ctx.Request.QueryString} {body.Length} bytes: {(body.Length > 300 ? body.Substring(0, 300) + "..." : body)}");
                    ctx.Response.StatusCode = 200;
                    return;
                }
                var site = WebPages.Site(folder);
                if (HttpMethods.IsGet(ctx.Request.Method) && site.Pages.TryGetValue(ctx.Request.Path.Value ?? string.Empty, out var title))
                {
                    await Results.Content(WebPages.Html(title, $"<p>{System.Net.WebUtility.HtmlEncode(title)} - {host}</p>"), "text/html").ExecuteAsync(ctx);
                    return;
                }
                ctx.Response.StatusCode = 404;
            });
            return app;
        }

        private static bool Flag(HttpRequest r, string name) => string.Equals(r.Query[name], "true", StringComparison.OrdinalIgnoreCase);

        private static int Number(HttpRequest r, string name, int fallback) => int.TryParse(r.Query[name], out var n) && n > 0 ? Math.Min(n, 100) : fallback;

        private static string RequestKey(HttpRequest r) => r.Path + r.QueryString;

        private static bool Readable(Edition e, HttpRequest r) => e.Free || !StringValues.IsNullOrEmpty(r.Query["token"]);

        private static IResult NotFound(string what) => Results.Json(new { Message = "Not found: " + what }, Json, statusCode: 404);

        private static IResult Forbidden(Edition e) => Results.Json(new { Message = $"{e.Series.Name} {e.DateKey} is for subscribers" }, Json, statusCode: 403);

        private static IResult Anonymous() => Results.Json(new { Authenticated = false, Message = "Sign-in is not available on this machine" }, Json, statusCode: 401);

        private static IResult Authorization(Catalogue c, string date, string book, HttpRequest r)
        {
            var ok = new Answers(c).Authorized(date, book, r.Query["productCode"], r.Query["editionCode"], r.Query["bookCode"], !StringValues.IsNullOrEmpty(r.Query["token"]));
            return Results.Json(new { Authorized = ok }, Json);
        }

        private static IResult Image(HttpRequest r, int baseWidth, int baseHeight)
        {
            int? Size(string a, string b) => int.TryParse(r.Query[a].FirstOrDefault() ?? r.Query[b].FirstOrDefault(), out var v) ? v : null;
            var (w, h) = Media.Resize(baseWidth, baseHeight, Size("width", "w"), Size("height", "h"), ((string)r.Query["mode"] ?? "max").ToLowerInvariant());
            return Results.Bytes(Media.Png(w, h, Media.ShadeOf(r.Path)), "image/png");
        }
    }
}
