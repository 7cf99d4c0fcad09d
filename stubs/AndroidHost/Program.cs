// Stands in for the Android device: loads the app (OBDEZA.MobileApps.PaperApp.Droid.dll), creates its
// [Application] through the (IntPtr, JniHandleOwnership) constructor, runs OnCreate, launches the
// [Activity(MainLauncher = true)] activity (or --activity NAME), then reads commands from standard
// input and prints the screen after each. PAPERAPP_DATA is the device's data folder.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using AndroidStandIn;

namespace AndroidHost
{
    public static class Program
    {
        private const string AppAssemblyName = "OBDEZA.MobileApps.PaperApp.Droid";

        public static int Main(string[] args)
        {
            string activityName = null, appPath = null;
            for (var i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--activity" when i + 1 < args.Length: activityName = args[++i]; break;
                    case "--app" when i + 1 < args.Length: appPath = args[++i]; break;
                    case "--data" when i + 1 < args.Length: Environment.SetEnvironmentVariable("PAPERAPP_DATA", args[++i]); break;
                    case "-h":
                    case "--help":
                        Console.WriteLine("usage: AndroidHost [--activity NAME] [--app PATH/TO/" + AppAssemblyName + ".dll] [--data FOLDER]");
                        Console.WriteLine(Commands.Help);
                        return 0;
                }
            }

            AppDomain.CurrentDomain.UnhandledException += (s, e) => Console.WriteLine("!! crash (background thread): " + e.ExceptionObject);
            System.Threading.Tasks.TaskScheduler.UnobservedTaskException += (s, e) =>
            {
                Console.Error.WriteLine("!! unobserved task exception: " + e.Exception.GetBaseException());
                e.SetObserved();
            };
            UiThread.UnhandledException += ex => Console.WriteLine("!! crash on main thread: " + Describe(ex));

            var app = LoadApp(appPath);
            if (app == null)
            {
                Console.WriteLine($"!! {AppAssemblyName}.dll not found: build OBDEZA.MobileApps.PaperApp.Droid or pass --app PATH");
                return 2;
            }
            AppResources.AppAssembly = app;
            Console.WriteLine($"device: data folder {Device.DataFolder}, screen {Device.WidthPixels}x{Device.HeightPixels} @{Device.Density}, app {app.Location}");

            var types = SafeTypes(app);
            var applicationType = types.FirstOrDefault(t => t.IsDefined(typeof(Android.App.ApplicationAttribute), false) && typeof(Android.App.Application).IsAssignableFrom(t));
            if (applicationType != null)
            {
                try
                {
                    ActivityManager.StartApplication(applicationType);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("!! the application failed to start: " + Describe(ex));
                    return 3;
                }
            }
            else
            {
                Console.WriteLine("(no [Application] class: the platform's default application runs)");
            }

            var activityType = FindActivity(types, activityName);
            if (activityType == null)
            {
                Console.WriteLine(activityName == null ? "!! no [Activity(MainLauncher = true)] in the app" : "!! no activity named " + activityName);
                return 4;
            }
            try
            {
                ActivityManager.Launch(activityType, 20000);
            }
            catch (Exception ex)
            {
                Console.WriteLine("!! launch failed: " + Describe(ex));
            }
            UiThread.WaitUntilIdle(400, 5000);
            Screen.Print();

            var commands = new Commands();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0 || line.StartsWith("#", StringComparison.Ordinal)) continue;
                Console.WriteLine("> " + line);
                bool quit;
                try
                {
                    quit = commands.Run(line);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("!! " + Describe(ex));
                    quit = false;
                }
                if (quit) break;
                UiThread.WaitUntilIdle(300, 5000);
                Screen.Print();
            }
            return 0;
        }

        internal static string Describe(Exception ex)
        {
            while ((ex is TargetInvocationException || ex is AggregateException) && ex.InnerException != null)
                ex = ex.InnerException;
            return ex.GetType().FullName + ": " + ex.Message + Environment.NewLine + ex.StackTrace;
        }

        private static Type[] SafeTypes(Assembly a)
        {
            try { return a.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); }
        }

        /// <summary>The app assembly: --app, next to the device, or in the app project's build output.</summary>
        private static Assembly LoadApp(string appPath)
        {
            var candidates = new[]
            {
                appPath,
                Path.Combine(AppContext.BaseDirectory, AppAssemblyName + ".dll"),
                FindInRepo(),
            };
            var path = candidates.FirstOrDefault(p => p != null && File.Exists(p));
            if (path == null) return null;
            path = Path.GetFullPath(path);
            var folder = Path.GetDirectoryName(path);
            // The app's own dependencies come from its folder; the stand-ins already loaded here are shared.
            AssemblyLoadContext.Default.Resolving += (context, name) =>
            {
                var candidate = Path.Combine(folder, name.Name + ".dll");
                return File.Exists(candidate) ? context.LoadFromAssemblyPath(candidate) : null;
            };
            return AssemblyLoadContext.Default.LoadFromAssemblyPath(path);
        }

        private static string FindInRepo()
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (dir != null && !Directory.Exists(Path.Combine(dir.FullName, "OBDEZA.MobileApps.PaperApp.Droid")))
                dir = dir.Parent;
            if (dir == null) return null;
            var bin = Path.Combine(dir.FullName, "OBDEZA.MobileApps.PaperApp.Droid", "bin");
            if (!Directory.Exists(bin)) return null;
            return Directory.GetFiles(bin, AppAssemblyName + ".dll", SearchOption.AllDirectories)
                .OrderByDescending(File.GetLastWriteTimeUtc).FirstOrDefault();
        }

        private static Type FindActivity(Type[] types, string name)
        {
            var activities = types.Where(t => typeof(Android.App.Activity).IsAssignableFrom(t) && !t.IsAbstract).ToList();
            if (name == null)
                return activities.FirstOrDefault(t => t.GetCustomAttribute<Android.App.ActivityAttribute>(false)?.MainLauncher == true);
            return activities.FirstOrDefault(t => t.Name == name || t.FullName == name)
                ?? activities.FirstOrDefault(t => string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(t.Name, name + "Activity", StringComparison.OrdinalIgnoreCase)
                    || t.GetCustomAttribute<Android.App.ActivityAttribute>(false)?.Name == name);
        }
    }
}
