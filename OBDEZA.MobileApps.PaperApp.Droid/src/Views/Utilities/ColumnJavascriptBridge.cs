/*
 * Connects a WebView page to native code in both directions. Methods marked JavascriptInterface
 * and Export are exposed to page script under the name "App" and turn page calls into .NET events,
 * log entries or a dialog. The public Set..., ChangeToSection, OnLowMemory and BackButtonPressed
 * methods serialize data to JSON and call named functions in the page. Every outgoing call goes
 * through ExecuteJavascript, which dispatches to the UI thread and only logs a trace once
 * RemoveJavascriptInterface has run. The JSON parser and the dialog service are resolved lazily
 * and are created on the first call that needs them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Android.OS;
using Android.Webkit;
using Autofac;
using Java.Interop;
using Java.Lang;
using Java.Util;
using OBDEZA.MobileApps.Components.UI.Dialogs;
using OBDEZA.MobileApps.PaperApp.Droid.Bootstrap;
using OBDEZA.MobileApps.PaperApp.Mappers;
using OBDEZA.MobileApps.PaperApp.Resources;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels.WebreaderBridge;
using OBDEZA.MobileApps.PaperApp.Utils;
using OBDEZA.MobileApps.Services.Parsers;
using OBDEZA.MobileApps.Utilities;
using OBDEZA.MobileApps.Utilities.Configuration;
using OBDEZA.MobileApps.Utilities.Diagnostics;
using OBDEZA.MobileApps.Utilities.Helpers;
using Newtonsoft.Json.Linq;
using Object = Java.Lang.Object;
using String = Java.Lang.String;

namespace OBDEZA.MobileApps.PaperApp.Droid.Views.Utilities
{
    public class ColumnJavascriptBridge : Object
    {
        private readonly Lazy<IJsonParser> _jsonParser;
        private readonly Lazy<IDialogService> _alert;
        private readonly IDispatchOnUIThread _dispatcher;
        private readonly WebView _webView;

        /// <summary>
        /// Set only by RemoveJavascriptInterface and read on the UI thread just before each script
        /// runs. Once true, queued and later scripts are dropped.
        /// </summary>
        private bool _javascriptInterfaceRemoved;

        public event EventHandler<string> ChangeSection;

        public event EventHandler<string> AdShown;

        public event EventHandler<string> AdClick;

        public event EventHandler<int> LoadPageContent;

        public event EventHandler<IEnumerable<int>> LoadPagesContent;

        public event EventHandler<int> PageDetailShown;

        public event EventHandler<int> TrackPageNotVisible;
        
        public event EventHandler DocumentLoaded;

        public event EventHandler ClosePublication;

        public ColumnJavascriptBridge(WebView web)
        {
            _webView = web;
            _webView.SetAppWebPreferences();
            // Registering under "App" makes these methods callable from page script, for example
            // as App.documentLoaded(). RemoveJavascriptInterface must use the same name.
            _webView.AddJavascriptInterface(this, "App");
            _jsonParser = App.Container.Resolve<Lazy<IJsonParser>>();
            _alert = App.Container.Resolve<Lazy<IDialogService>>();
            _dispatcher = App.Container.Resolve<IDispatchOnUIThread>();
        }

        /// <summary>
        /// [Export] exposes each method to Java under its exact lowercase name, which is the name
        /// page script must call. The WebView invokes these on a background thread, not the UI
        /// thread, so subscribers must dispatch before touching views.
        /// </summary>
        [JavascriptInterface]
        [Export]
        public void documentLoaded()
        {
            DocumentLoaded?.Invoke(this, EventArgs.Empty);
        }

        [JavascriptInterface]
        [Export]
        public void loadPageContentNative(String value)
        {
            // A null or empty value raises nothing. For example, "12" raises LoadPageContent with
            // 12, while "abc" logs an error that carries the raw value.
            if (!string.IsNullOrEmpty(value?.ToString()))
            {
                if (int.TryParse(value.ToString(), out int pageNumber) )
                {
                    LoadPageContent?.Invoke(this, pageNumber);
                }
                else
                {
                    const string message = "Unable to load page for requeste page number. Webreader might be passing in an incorrect value.";
                    var info = new Dictionary<string, object>
                    {
                        { "pagenumber", value.ToString() }
                    };
                    Logger.Error(message, info);
                }
            }
        }

        [JavascriptInterface]
        [Export]
        public void loadPagesContentNative(String body)
        {
            // SplitInts turns the body into page numbers, and they are raised as a single
            // LoadPagesContent event.
            var content = body.ToString().SplitInts();
            LoadPagesContent?.Invoke(this, content);
        }

        [JavascriptInterface]
        [Export]
        public void pageInViewportNative(String pageNumberValue)
        {
        }

        [JavascriptInterface]
        [Export]
        public void pageDetailShown(String pageNumberValue)
        {
            if (pageNumberValue != null && int.TryParse(pageNumberValue.ToString(), out int pageNumber))
            {
                PageDetailShown?.Invoke(this, pageNumber);
            }
        }

        [JavascriptInterface]
        [Export]
        public void adClicked(String clicksHref)
        {
            AdClick?.Invoke(this, clicksHref.ToString());
        }

        [JavascriptInterface]
        [Export]
        public void adShown(String trackerHref)
        {
            AdShown?.Invoke(this, trackerHref.ToString());
        }

        [JavascriptInterface]
        [Export]
        public void pageOutViewportNative(String pageId)
        {
            // Null and non-numeric values are silently dropped, as in the other page callbacks.
            if (pageId != null && int.TryParse(pageId.ToString(), out int pid))
            {
                TrackPageNotVisible?.Invoke(this, pid);
            }
        }

        [JavascriptInterface]
        [Export]
        public void changeSection(String sectionName)
        {
            // A null section name is ignored. Otherwise the name is forwarded as a .NET string.
            if (sectionName != null)
            {
                ChangeSection?.Invoke(this, sectionName.ToString());
            }
        }

        [JavascriptInterface]
        [Export]
        public void logWarning(String message)
        {
            // Page warnings and errors go to the logger under the fixed code "O05".
            Logger.WarningWithErrorCode("O05", message.ToString());
        }

        [JavascriptInterface]
        [Export]
        public void logError(String message)
        {
            Logger.ErrorWithErrorCode("O05", message.ToString());
        }

        [JavascriptInterface]
        [Export]
        public void showDialog(String jsonMessage)
        {
            // An empty message shows nothing. Otherwise the JSON is parsed into DialogMessage, and
            // an alert with an "Ok" button appears only when the parsed message text is not empty.
            string jsonMessage2 = jsonMessage.ToString();
            if (!string.IsNullOrEmpty(jsonMessage2))
            {
                DialogMessage dialogModel = _jsonParser.Value.ParseJson<DialogMessage>(jsonMessage2);
                if (dialogModel != null && !string.IsNullOrEmpty(dialogModel.Message))
                {
                    _alert.Value.ShowAlert(dialogModel.Title, dialogModel.Message, "Ok");
                }
            }
        }

        [JavascriptInterface]
        [Export]
        public void closePublication()
        {
            ClosePublication?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The content is mapped to the JavaScript view model before serializing, so the page
        /// receives that shape. The JSON is placed directly as the argument, e.g.
        /// pageContentLoaded({...}).
        /// </summary>
        public void SetPageContent(PublicationContentViewModel content)
        {
            var jsvm = PublicationContentViewModelMapper.ToJavaScriptViewModel(content);
            var serializedObject = _jsonParser.Value.SerializeObject(jsvm);
            ExecuteJavascript("pageContentLoaded(" + serializedObject + ")");
        }

        /// <summary>
        /// The items are already JavaScript view models and are serialized as given, as a JSON
        /// array.
        /// </summary>
        public void SetPagesContent(List<PublicationContentJavaScriptViewModel> content)
        {
            var serializedObject = _jsonParser.Value.SerializeObject(content);
            ExecuteJavascript("pagesContentLoaded(" + serializedObject + ")");
        }

        public void SetSectionContent(List<PublicationContentViewModel> content)
        {
            // Select is lazy, so the mapping runs while the serializer enumerates the items.
            var javascriptVms = content.Select(x => PublicationContentViewModelMapper.ToJavaScriptViewModel(x));
            var serializedObject = _jsonParser.Value.SerializeObject(javascriptVms);
            ExecuteJavascript("sectionContentLoaded(" + serializedObject + ")");
        }

        public void SetTableOfContent(List<TableOfContentViewModel> tableOfContent)
        {
            var serializedObject = _jsonParser.Value.SerializeObject(tableOfContent);
            ExecuteJavascript("publicationOverviewReady(" + serializedObject + ")");
        }

        public void ChangeToSection(string sectionName)
        {
            // The name is serialized instead of concatenated so that it arrives as a JSON string
            // literal. A null name becomes an empty string.
            var js = "sectionChanged(" + _jsonParser.Value.SerializeObject(sectionName ?? string.Empty) + ")";
            ExecuteJavascript(js);
        }

        /// <summary>
        /// Tells the page about memory pressure by calling its memoryWarning function.
        /// </summary>
        public void OnLowMemory()
        {
            var js = "memoryWarning()";
            ExecuteJavascript(js);
        }

        public void BackButtonPressed()
        {
            var js = "pressedBackButton()";
            ExecuteJavascript(js);
        }

        void ExecuteJavascript(string script)
        {
            // WebView methods must run on the UI thread, hence the dispatch. The removed flag is
            // checked when the action runs, not when it is queued.
            _dispatcher.BeginInvoke(() => {
                if (!_javascriptInterfaceRemoved)
                {
                    // KitKat and later evaluate the script without a callback. Older versions run
                    // it by loading it as a javascript: URL.
                    if (Build.VERSION.SdkInt >= BuildVersionCodes.Kitkat)
                    {
                        _webView.EvaluateJavascript("javascript:" + script, null);
                    }
                    else
                    {
                        _webView.LoadUrl("javascript:" + script);
                    }
                }
                else
                {
                    Logger.Trace("ExecuteJavascript called on disposed object.");
                }
            });
        }

        //http://stackoverflow.com/questions/26003794/android-crash-release-version-with-obfuscation-after-clicking-bookmark-webview?lq=1
        //http://stackoverflow.com/questions/22174949/android-4-4-removejavascriptinterface-workaround
        public void RemoveJavascriptInterface()
        {
            // The interface is removed at most once. The same flag also turns every later
            // ExecuteJavascript call into a trace log.
            if (!_javascriptInterfaceRemoved)
            {
                _javascriptInterfaceRemoved = true;
                _webView.RemoveJavascriptInterface("App");
            }
        }
    }
}
