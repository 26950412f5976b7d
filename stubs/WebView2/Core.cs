// Stand-in for the Microsoft.Web.WebView2 package's Core types where Windows' browser runtime is absent.
// A navigation fetches the page (file:, or http: on this machine) and runs, in Jint, the document-created
// scripts and then the page's inline scripts; host objects are plain .NET objects. No layout, no drawing.
// A navigation cancelled at its start completes unsuccessfully with OperationCanceled, as the real one does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Jint;
using Jint.Native;
using Jint.Native.Json;

namespace Microsoft.Web.WebView2.Core
{
    public enum CoreWebView2WebResourceContext { All }

    public enum CoreWebView2WebErrorStatus { Unknown, OperationCanceled }

    public class CoreWebView2EnvironmentOptions
    {
        /// <summary>
        /// Every argument is ignored in this stub, whereas in WebView2 these options set the
        /// browser's extra arguments, language and version check.
        /// </summary>
        public CoreWebView2EnvironmentOptions(string additionalBrowserArguments = null, string language = null, string targetCompatibleBrowserVersion = null, bool allowSingleSignOnUsingOSPrimaryAccount = false)
        {
        }
    }

    public class CoreWebView2Environment
    {
        internal readonly CookieContainer Cookies = new CookieContainer();
        internal readonly Dictionary<string, Storage> LocalStorage = new Dictionary<string, Storage>();

        public static Task<CoreWebView2Environment> CreateAsync(string browserExecutableFolder = null, string userDataFolder = null, CoreWebView2EnvironmentOptions options = null)
        {
            // The folders and options are ignored and no browser process starts, unlike WebView2,
            // which starts one with its own user data folder.
            return Task.FromResult(new CoreWebView2Environment());
        }

        /// <summary>headers is the raw "Name: value" lines of the request.</summary>
        public CoreWebView2WebResourceRequest CreateWebResourceRequest(string uri, string method, Stream postData, string headers)
        {
            var request = new CoreWebView2WebResourceRequest(uri, method, new CoreWebView2HttpRequestHeaders());
            foreach (string line in (headers ?? "").Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                int colon = line.IndexOf(':');
                if (colon > 0)
                {
                    request.Headers.SetHeader(line.Substring(0, colon).Trim(), line.Substring(colon + 1).Trim());
                }
            }
            return request;
        }
    }

    /// <summary>The localStorage of one origin, as page script sees it.</summary>
    internal class Storage
    {
        private readonly Dictionary<string, string> items = new Dictionary<string, string>();

        public string getItem(string key) => items.TryGetValue(key, out string value) ? value : null;
        public void setItem(string key, string value) => items[key] = value;
        public void removeItem(string key) => items.Remove(key);
        public void clear() => items.Clear();
    }

    public class CoreWebView2
    {
        private readonly SynchronizationContext ui = new WindowsFormsSynchronizationContext();
        private readonly List<Regex> filters = new List<Regex>();
        private readonly List<string> documentScripts = new List<string>();
        private readonly Dictionary<string, object> hostObjects = new Dictionary<string, object>();
        private CoreWebView2WebResourceRequest lastRequest;
        private Engine document;

        internal CoreWebView2(CoreWebView2Environment environment)
        {
            Environment = environment;
            CookieManager = new CoreWebView2CookieManager(environment.Cookies);
        }

        public CoreWebView2Settings Settings { get; } = new CoreWebView2Settings();
        public CoreWebView2Environment Environment { get; }
        public CoreWebView2CookieManager CookieManager { get; }
        internal Uri Source { get; private set; }
        internal bool Closed { get; set; }

        public event EventHandler<CoreWebView2NewWindowRequestedEventArgs> NewWindowRequested;
        public event EventHandler<CoreWebView2WebResourceRequestedEventArgs> WebResourceRequested;
        internal event EventHandler<CoreWebView2NavigationStartingEventArgs> NavigationStarting;
        internal event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;

        /// <summary>uri may hold the wildcards * and ?.</summary>
        public void AddWebResourceRequestedFilter(string uri, CoreWebView2WebResourceContext resourceContext)
        {
            filters.Add(new Regex("^" + Regex.Escape(uri).Replace(@"\*", ".*").Replace(@"\?", ".") + "$"));
        }

        public void AddHostObjectToScript(string name, object rawObject)
        {
            hostObjects[name] = rawObject;
        }

        public Task<string> AddScriptToExecuteOnDocumentCreatedAsync(string javaScript)
        {
            documentScripts.Add(javaScript);
            return Task.FromResult(documentScripts.Count.ToString());
        }

        /// <summary>Runs later on the UI thread, as the real one does; the answer is JSON ("null" for undefined or an error).</summary>
        public Task<string> ExecuteScriptAsync(string javaScript)
        {
            var answer = new TaskCompletionSource<string>();
            ui.Post(_ => answer.SetResult(Run(javaScript)), null);
            return answer.Task;
        }

        public void NavigateWithWebResourceRequest(CoreWebView2WebResourceRequest request)
        {
            lastRequest = request;
            ui.Post(_ => Navigate(request), null);
        }

        internal void Reload()
        {
            if (lastRequest != null)
            {
                NavigateWithWebResourceRequest(lastRequest);
            }
        }

        private void Navigate(CoreWebView2WebResourceRequest request)
        {
            var starting = new CoreWebView2NavigationStartingEventArgs(request.Uri);
            if (!Closed)
            {
                NavigationStarting?.Invoke(this, starting);
            }
            if (starting.Cancel && !Closed)
            {
                NavigationCompleted?.Invoke(this, new CoreWebView2NavigationCompletedEventArgs(false, CoreWebView2WebErrorStatus.OperationCanceled));
            }
            if (Closed || starting.Cancel)
            {
                return;
            }
            Source = new Uri(request.Uri);
            string page = Fetch(request);
            NewDocument();
            // Only inline scripts run; a script with src is skipped, where a browser would fetch
            // and run it.
            foreach (Match script in Regex.Matches(page ?? "", @"<script\b([^>]*)>(.*?)</script>", RegexOptions.Singleline | RegexOptions.IgnoreCase))
            {
                if (script.Groups[1].Value.IndexOf("src=", StringComparison.OrdinalIgnoreCase) < 0)
                {
                    Run(script.Groups[2].Value);
                }
            }
            if (!Closed)
            {
                NavigationCompleted?.Invoke(this, new CoreWebView2NavigationCompletedEventArgs(page != null, CoreWebView2WebErrorStatus.Unknown));
            }
        }

        /// <summary>The page's text, or null when it can't be had (only file: and http: on this machine are fetched).</summary>
        private string Fetch(CoreWebView2WebResourceRequest request)
        {
            var uri = Source;
            var headers = new CoreWebView2HttpRequestHeaders(request.Headers);
            if (filters.Exists(f => f.IsMatch(uri.AbsoluteUri)))
            {
                // Raised only for the page's own request, with no way to set a response, unlike
                // WebView2, which raises it for each matching resource and uses a Response a
                // handler sets.
                WebResourceRequested?.Invoke(this, new CoreWebView2WebResourceRequestedEventArgs(new CoreWebView2WebResourceRequest(request.Uri, request.Method, headers)));
            }
            try
            {
                if (uri.IsFile)
                {
                    return File.ReadAllText(uri.LocalPath);
                }
                if (uri.Scheme != Uri.UriSchemeHttp || !uri.IsLoopback)
                {
                    return null;
                }
                var web = (HttpWebRequest)WebRequest.Create(uri);
                web.Proxy = null;
                web.Method = request.Method;
                web.CookieContainer = Environment.Cookies;
                foreach (var header in headers.Values)
                {
                    web.Headers[header.Key] = header.Value;
                }
                using (var response = web.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream()))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (Exception e) when (e is IOException || e is WebException || e is UnauthorizedAccessException)
            {
                return null;
            }
        }

        private void NewDocument()
        {
            document = new Engine(options => options.CatchClrExceptions());
            document.Execute("var window = this, devicePixelRatio = 1, chrome = { webview: { hostObjects: { sync: {} } } }, location = {};");
            var sync = document.Evaluate("chrome.webview.hostObjects.sync").AsObject();
            foreach (var hostObject in hostObjects)
            {
                sync.Set(hostObject.Key, JsValue.FromObject(document, hostObject.Value));
            }
            string origin = Source?.GetLeftPart(UriPartial.Authority) ?? "";
            var location = document.GetValue("location").AsObject();
            location.Set("href", Source?.AbsoluteUri ?? "about:blank");
            location.Set("origin", origin);
            location.Set("search", Source?.Query ?? "");
            location.Set("hash", Source?.Fragment ?? "");
            if (!Environment.LocalStorage.TryGetValue(origin, out Storage storage))
            {
                Environment.LocalStorage[origin] = storage = new Storage();
            }
            document.SetValue("localStorage", storage);
            // window.open only raises NewWindowRequested. Handled is never read and no window
            // opens, whereas WebView2 opens a popup unless a handler sets Handled.
            document.SetValue("open", new Action<string>(url => NewWindowRequested?.Invoke(this, new CoreWebView2NewWindowRequestedEventArgs(url))));
            documentScripts.ForEach(script => Run(script));
        }

        private string Run(string javaScript)
        {
            if (document == null)
            {
                NewDocument();
            }
            try
            {
                var json = new JsonSerializer(document).Serialize(document.Evaluate(javaScript), JsValue.Undefined, JsValue.Undefined);
                return json.IsUndefined() ? "null" : json.AsString();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("WebView2 stand-in: script error: " + e.Message);
                return "null";
            }
        }
    }

    public class CoreWebView2Settings
    {
        /// <summary>
        /// Stored but read by nothing here, so setting false hides neither an error page nor a
        /// context menu, as it would in WebView2.
        /// </summary>
        public bool IsBuiltInErrorPageEnabled { get; set; } = true;
        public bool AreDefaultContextMenusEnabled { get; set; } = true;
    }

    public class CoreWebView2CookieManager
    {
        private readonly CookieContainer cookies;

        internal CoreWebView2CookieManager(CookieContainer cookies)
        {
            this.cookies = cookies;
        }

        public void DeleteCookies(string name, string uri)
        {
            foreach (Cookie cookie in cookies.GetCookies(new Uri(uri)))
            {
                cookie.Expired |= cookie.Name == name;
            }
        }
    }

    public class CoreWebView2WebResourceRequest
    {
        internal CoreWebView2WebResourceRequest(string uri, string method, CoreWebView2HttpRequestHeaders headers)
        {
            Uri = uri;
            Method = method;
            Headers = headers;
        }

        public string Uri { get; }
        internal string Method { get; }
        public CoreWebView2HttpRequestHeaders Headers { get; }
    }

    public class CoreWebView2HttpRequestHeaders
    {
        internal readonly Dictionary<string, string> Values;

        internal CoreWebView2HttpRequestHeaders(CoreWebView2HttpRequestHeaders copied = null)
        {
            Values = new Dictionary<string, string>(copied?.Values ?? new Dictionary<string, string>(), StringComparer.OrdinalIgnoreCase);
        }

        public void SetHeader(string name, string value)
        {
            Values[name] = value;
        }
    }

    public class CoreWebView2WebResourceRequestedEventArgs : EventArgs
    {
        internal CoreWebView2WebResourceRequestedEventArgs(CoreWebView2WebResourceRequest request)
        {
            Request = request;
        }

        public CoreWebView2WebResourceRequest Request { get; }
    }

    public class CoreWebView2NewWindowRequestedEventArgs : EventArgs
    {
        internal CoreWebView2NewWindowRequestedEventArgs(string uri)
        {
            Uri = uri;
        }

        public string Uri { get; }
        public bool Handled { get; set; }
    }

    public class CoreWebView2NavigationStartingEventArgs : EventArgs
    {
        internal CoreWebView2NavigationStartingEventArgs(string uri)
        {
            Uri = uri;
        }

        public string Uri { get; }
        public bool Cancel { get; set; }
    }

    public class CoreWebView2NavigationCompletedEventArgs : EventArgs
    {
        internal CoreWebView2NavigationCompletedEventArgs(bool isSuccess, CoreWebView2WebErrorStatus webErrorStatus)
        {
            IsSuccess = isSuccess;
            WebErrorStatus = webErrorStatus;
        }

        public bool IsSuccess { get; }
        public CoreWebView2WebErrorStatus WebErrorStatus { get; }
    }
}
