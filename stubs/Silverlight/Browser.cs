// Stands in for the browser page around the plug-in (System.Windows.Browser): HtmlPage.Window.Invoke writes one line
// naming the script function and its arguments (and keeps the call); Eval answers the screen size from Host.Content.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace System.Windows.Browser
{
    public static partial class HtmlPage
    {
        static readonly HtmlWindow window = new HtmlWindow();
        public static HtmlWindow Window { get { return window; } }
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

    public sealed partial class HtmlWindow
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
        public object Invoke(string name, params object[] args)
        {
            Record(name, args);
            return null;
        }

        /// <summary>Answers screen.availWidth/availHeight from Host.Content; records anything else and returns null.</summary>
        public object Eval(string code)
        {
            var c = Application.Current.Host.Content;
            if (code == "screen.availWidth") return c.ActualWidth;
            if (code == "screen.availHeight") return c.ActualHeight;
            Record("eval", new object[] { code });
            return null;
        }
    }
}
