// Stand-in for the Xamarin.FFImageLoading package: ImageService.Instance.LoadFile(path) and
// LoadUrl(url) with Into(ImageView). A file is set as the view's image source; a URL is fetched
// first (through the platform's HTTP handler, so the device's host map applies) into the cache
// folder. The view is updated on the main thread, as the library does.
using System;
using System.IO;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Android.OS;
using Android.Widget;

namespace FFImageLoading
{
    public interface IImageService
    {
        TaskParameter LoadFile(string filepath);

        TaskParameter LoadUrl(string url);
    }

    public class ImageService : IImageService
    {
        private static readonly Lazy<ImageService> Shared = new Lazy<ImageService>(() => new ImageService());

        public static IImageService Instance => Shared.Value;

        public TaskParameter LoadFile(string filepath) => new TaskParameter(filepath, null);

        public TaskParameter LoadUrl(string url) => new TaskParameter(null, url);
    }

    public interface IScheduledWork
    {
        bool IsCompleted { get; }

        Task Task { get; }
    }

    public class TaskParameter
    {
        private static HttpClient _client;
        private readonly string _file;
        private readonly string _url;

        internal TaskParameter(string file, string url)
        {
            _file = file;
            _url = url;
        }

        public IScheduledWork Into(ImageView imageView)
        {
            var work = new ScheduledWork(Load(imageView));
            return work;
        }

        private async Task Load(ImageView imageView)
        {
            var path = _file ?? await Download(_url).ConfigureAwait(false);
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                throw new FileNotFoundException("Image not found", path ?? _url);

            var uri = Android.Net.Uri.Parse("file://" + path);
            var done = new TaskCompletionSource<bool>();
            using (var handler = new Handler(Looper.MainLooper))
            {
                handler.Post(() =>
                {
                    imageView.SetImageURI(uri);
                    done.TrySetResult(true);
                });
            }
            await done.Task.ConfigureAwait(false);
        }

        private static async Task<string> Download(string url)
        {
            if (string.IsNullOrEmpty(url))
                return null;

            var folder = Path.Combine(Android.App.Application.Context.CacheDir.AbsolutePath, "image-service");
            Directory.CreateDirectory(folder);
            string name;
            using (var sha = SHA1.Create())
            {
                name = BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(url))).Replace("-", string.Empty);
            }
            var path = Path.Combine(folder, name);
            // A downloaded file is reused for as long as it stays in the cache folder, with no
            // expiry and no memory cache in this stub, while the library also keeps decoded images
            // in memory and lets disk entries expire after a configurable duration.
            if (File.Exists(path))
                return path;

            _client = _client ?? new HttpClient(new Xamarin.Android.Net.AndroidClientHandler());
            var bytes = await _client.GetByteArrayAsync(url).ConfigureAwait(false);
            File.WriteAllBytes(path, bytes);
            return path;
        }

        private class ScheduledWork : IScheduledWork
        {
            public ScheduledWork(Task task)
            {
                Task = task;
            }

            public bool IsCompleted => Task.IsCompleted;

            public Task Task { get; }
        }
    }
}
