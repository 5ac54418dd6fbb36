// Stands in for the browser page around the plug-in (System.Windows.Browser): HtmlPage.Window.Invoke writes one line
// naming the script function and its arguments (and keeps the call); Eval answers the screen size from Host.Content.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;

namespace System.Windows.Browser
{
    public static partial class HtmlPage
    {
        static readonly HtmlWindow window = new HtmlWindow();
        static readonly HtmlDocument document = new HtmlDocument();
        public static HtmlWindow Window { get { return window; } }
        public static HtmlDocument Document { get { return document; } }
        public static HtmlElement Plugin { get; } = new HtmlElement("object");
        public static bool IsEnabled { get { return true; } }
        public static bool IsPopupWindowAllowed { get { return true; } }
        public static BrowserInformation BrowserInformation { get; } = new BrowserInformation();
        public static void RegisterScriptableObject(string scriptKey, object instance) { }
        public static HtmlWindow PopupWindow(Uri navigateToUri, string target, HtmlPopupWindowOptions options)
        {
            window.Record("PopupWindow", new object[] { navigateToUri, target });
            return window;
        }
    }

    public partial class HtmlPopupWindowOptions
    {
        public int Width { get; set; }
        public int Height { get; set; }
        public int Left { get; set; }
        public int Top { get; set; }
    }

    public sealed partial class BrowserInformation
    {
        public string Name { get { return "Netscape"; } }
        public string UserAgent { get { return "Mozilla/5.0 (stand-in host)"; } }
        public string Platform { get { return "Linux"; } }
        public Version BrowserVersion { get { return new Version(5, 0); } }
        public bool CookiesEnabled { get { return true; } }
        public string ProductName { get { return "Stand-in"; } }
        public string ProductVersion { get { return "1.0"; } }
    }

    public partial class ScriptObject
    {
        public virtual object Invoke(string name, params object[] args) { return null; }
        public object GetProperty(string name) { return null; }
        public void SetProperty(string name, object value) { }
    }

    /// <summary>A recorded page-script call.</summary>
    public sealed partial class ScriptCall
    {
        internal ScriptCall(string function, object[] args) { Function = function; Arguments = args ?? new object[0]; }
        public string Function { get; private set; }
        public object[] Arguments { get; private set; }
        public override string ToString()
        {
            return Function + "(" + string.Join(", ", Arguments.Select(a => a == null ? "null" : Convert.ToString(a, CultureInfo.InvariantCulture))) + ")";
        }
    }

    public sealed partial class HtmlWindow : ScriptObject
    {
        readonly List<ScriptCall> calls = new List<ScriptCall>();
        /// <summary>Stand-in: the script calls made so far, oldest first.</summary>
        public IList<ScriptCall> Calls { get { lock (calls) return calls.ToList(); } }

        internal void Record(string function, object[] args)
        {
            var c = new ScriptCall(function, args);
            lock (calls) calls.Add(c);
            Console.WriteLine("HtmlPage.Window.Invoke: " + c);
        }

        /// <summary>Writes one line naming the function and arguments; there is no page script to answer.</summary>
        public override object Invoke(string name, params object[] args)
        {
            Record(name, args);
            return null;
        }

        /// <summary>Answers screen.availWidth/availHeight from Host.Content; records anything else and returns null.</summary>
        public object Eval(string code)
        {
            var c = Application.Current.Host.Content;
            if (code == "screen.availWidth" || code == "screen.width") return c.ActualWidth;
            if (code == "screen.availHeight" || code == "screen.height") return c.ActualHeight;
            Record("eval", new object[] { code });
            return null;
        }

        public void Navigate(Uri navigateToUri) { Record("navigate", new object[] { navigateToUri }); }
        public void Navigate(Uri navigateToUri, string target) { Record("navigate", new object[] { navigateToUri, target }); }
        public void Navigate(Uri navigateToUri, string target, string targetFeatures) { Record("navigate", new object[] { navigateToUri, target, targetFeatures }); }
        public void NavigateToBookmark(string bookmark) { Record("navigateToBookmark", new object[] { bookmark }); }
        public void Alert(string alertText) { Record("alert", new object[] { alertText }); }
        public bool Confirm(string confirmText) { Record("confirm", new object[] { confirmText }); return true; }
        public string Prompt(string promptText) { Record("prompt", new object[] { promptText }); return null; }
        public string CurrentBookmark { get { return ""; } }
    }

    public partial class HtmlObject : ScriptObject { }

    public sealed partial class HtmlElement : HtmlObject
    {
        internal HtmlElement(string tag) { TagName = tag; }
        public string TagName { get; private set; }
        public string Id { get; set; }
        public string GetAttribute(string name) { return null; }
        public void SetAttribute(string name, string value) { }
        public void SetStyleAttribute(string name, string value) { }
        public void Focus() { }
    }

    public sealed partial class HtmlDocument : HtmlObject
    {
        /// <summary>The page's address: the folder above the XAP's ClientBin.</summary>
        public Uri DocumentUri
        {
            get
            {
                var s = Application.Current.Host.Source;
                int i = s.AbsoluteUri.IndexOf("/ClientBin/", StringComparison.OrdinalIgnoreCase);
                return i >= 0 ? new Uri(s.AbsoluteUri.Substring(0, i) + "/Default.aspx") : s;
            }
        }
        public IDictionary<string, string> QueryString
        {
            get
            {
                var d = new Dictionary<string, string>();
                foreach (var kv in DocumentUri.Query.TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int eq = kv.IndexOf('=');
                    if (eq > 0) d[HttpUtility.UrlDecode(kv.Substring(0, eq))] = HttpUtility.UrlDecode(kv.Substring(eq + 1));
                }
                return d;
            }
        }
        public string Cookies { get; set; } = "";
        public HtmlElement Body { get; } = new HtmlElement("body");
        public HtmlElement DocumentElement { get; } = new HtmlElement("html");
        public HtmlElement GetElementById(string id) { return null; }
        public HtmlElement CreateElement(string tagName) { return new HtmlElement(tagName); }
        public void Submit() { }
    }

    public static partial class HttpUtility
    {
        public static string UrlEncode(string url) { return WebUtility.UrlEncode(url); }
        public static string UrlDecode(string url) { return WebUtility.UrlDecode(url); }
        public static string HtmlEncode(string html) { return WebUtility.HtmlEncode(html); }
        public static string HtmlDecode(string html) { return WebUtility.HtmlDecode(html); }
    }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Event)]
    public sealed partial class ScriptableMemberAttribute : Attribute { public string ScriptAlias { get; set; } }
    [AttributeUsage(AttributeTargets.Class)]
    public sealed partial class ScriptableTypeAttribute : Attribute { }
}
