// Stands in for the Silverlight plug-in host (System.Windows): Application (settable Current, Resources, RootVisual,
// Host.Source from the setting SL_HOST_SOURCE, default http://127.0.0.1:8080/ClientBin/IxtaVel.xap, LoadComponent,
// GetResourceStream reading a XAP as a zip), Deployment and AssemblyPart.Load, the out-of-browser Window's size.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Resources;
using System.Windows.Threading;

namespace System.Windows
{
    public delegate void StartupEventHandler(object sender, StartupEventArgs e);

    public sealed partial class StartupEventArgs : EventArgs
    {
        public StartupEventArgs() { }
        public StartupEventArgs(IDictionary<string, string> initParams) { InitParams = initParams; }
        public IDictionary<string, string> InitParams { get; private set; } = new Dictionary<string, string>();
    }

    public partial class Application
    {
        static Application current;
        UIElement rootVisual;
        ResourceDictionary resources;

        public Application()
        {
            current = this;
            Host = new SilverlightHost();
        }

        /// <summary>The running application; settable so a test or host can put one in place.</summary>
        public static Application Current
        {
            get { return current ?? (current = new Application()); }
            set { current = value; }
        }

        public ResourceDictionary Resources
        {
            get { return resources ?? (resources = new ResourceDictionary()); }
            set { resources = value; }
        }

        /// <summary>The page's root element; setting it puts the tree in the live tree (Loaded is raised).</summary>
        public UIElement RootVisual
        {
            get { return rootVisual; }
            // Unlike Silverlight, which lets RootVisual be set only once, each set here replaces
            // the tree: the old root gets Unloaded and the new one Loaded, and setting the same
            // element again raises Loaded again without Unloaded.
            set
            {
                var old = rootVisual as FrameworkElement;
                rootVisual = value;
                if (old != null && old != value) old.RaiseUnloaded();
                var fe = value as FrameworkElement;
                if (fe != null) fe.RaiseLoaded();
            }
        }

        public SilverlightHost Host { get; private set; }

        /// <summary>Stand-in: whether the host runs out of the browser (settable; false by default).</summary>
        public bool IsRunningOutOfBrowser { get; set; }
        public Window MainWindow { get; } = new Window();

        public event StartupEventHandler Startup;
        public event EventHandler Exit;

        /// <summary>Stand-in for the plug-in's start: raises Startup.</summary>
        public void RaiseStartup(IDictionary<string, string> initParams = null)
        {
            var h = Startup;
            if (h != null) h(this, new StartupEventArgs(initParams ?? new Dictionary<string, string>()));
        }
        /// <summary>Stand-in for the plug-in's end: raises Exit.</summary>
        public void RaiseExit() { var h = Exit; if (h != null) h(this, EventArgs.Empty); }

        /// <summary>Builds the element tree of the XAML at the "/Assembly;component/path.xaml" resource into the component.</summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            if (component == null) throw new ArgumentNullException("component");
            if (resourceLocator == null) throw new ArgumentNullException("resourceLocator");
            var info = GetResourceStream(resourceLocator);
            if (info == null) throw new ArgumentException("Resource not found: " + resourceLocator.OriginalString);
            string xaml;
            using (var r = new StreamReader(info.Stream)) xaml = r.ReadToEnd();
            Markup.XamlReader.LoadInto(component, xaml);
        }

        /// <summary>"/Assembly;component/path" → the assembly's embedded resource of that path.</summary>
        public static StreamResourceInfo GetResourceStream(Uri uriResource)
        {
            if (uriResource == null) throw new ArgumentNullException("uriResource");
            string s = Uri.UnescapeDataString(uriResource.OriginalString).TrimStart('/');
            int semi = s.IndexOf(";component/", StringComparison.OrdinalIgnoreCase);
            IEnumerable<Assembly> asms;
            string path;
            if (semi >= 0)
            {
                string name = s.Substring(0, semi);
                path = s.Substring(semi + ";component/".Length);
                asms = AppDomain.CurrentDomain.GetAssemblies().Where(a => string.Equals(a.GetName().Name, name, StringComparison.OrdinalIgnoreCase));
            }
            else
            {
                // A path without ";component/" is sought among the embedded resources of every
                // loaded non-dynamic assembly, and the first hit wins; Silverlight reads such a
                // path from the application package.
                path = s;
                asms = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic);
            }
            foreach (var asm in asms)
            {
                var stream = OpenResource(asm, path);
                if (stream != null) return new StreamResourceInfo(stream, null);
            }
            return null;
        }

        static Stream OpenResource(Assembly asm, string path)
        {
            if (asm.IsDynamic) return null;
            string[] names;
            try { names = asm.GetManifestResourceNames(); } catch (Exception) { return null; }
            string p = path.Replace('\\', '/');
            string dotted = p.Replace('/', '.');
            string hit = names.FirstOrDefault(n => string.Equals(n, p, StringComparison.OrdinalIgnoreCase))
                      ?? names.FirstOrDefault(n => n.Replace('\\', '/').EndsWith("/" + p, StringComparison.OrdinalIgnoreCase) || string.Equals(n.Replace('\\', '/'), p, StringComparison.OrdinalIgnoreCase))
                      ?? names.FirstOrDefault(n => string.Equals(n, dotted, StringComparison.OrdinalIgnoreCase) || n.EndsWith("." + dotted, StringComparison.OrdinalIgnoreCase));
            return hit == null ? null : asm.GetManifestResourceStream(hit);
        }

        /// <summary>Reads the entry at the relative uri from the zip (XAP) in zipPackageStreamResourceInfo; null if absent.</summary>
        public static StreamResourceInfo GetResourceStream(StreamResourceInfo zipPackageStreamResourceInfo, Uri uriResource)
        {
            if (zipPackageStreamResourceInfo == null) throw new ArgumentNullException("zipPackageStreamResourceInfo");
            if (uriResource == null) throw new ArgumentNullException("uriResource");
            string path = Uri.UnescapeDataString(uriResource.OriginalString).TrimStart('/').Replace('\\', '/');
            var src = zipPackageStreamResourceInfo.Stream;
            if (src.CanSeek) src.Position = 0;
            var buffer = new MemoryStream();
            src.CopyTo(buffer);
            buffer.Position = 0;
            using (var zip = new ZipArchive(buffer, ZipArchiveMode.Read))
            {
                var entry = zip.Entries.FirstOrDefault(e => string.Equals(e.FullName.Replace('\\', '/'), path, StringComparison.OrdinalIgnoreCase));
                if (entry == null) return null;
                var ms = new MemoryStream();
                using (var es = entry.Open()) es.CopyTo(ms);
                ms.Position = 0;
                return new StreamResourceInfo(ms, null);
            }
        }
    }


    /// <summary>The out-of-browser window: its size as set.</summary>
    public sealed partial class Window : DependencyObject
    {
        public double Width { get; set; } = 1024;
        public double Height { get; set; } = 768;
    }

    /// <summary>The plug-in: Source is the XAP's address, taken from the SL_HOST_SOURCE setting (environment) and
    /// pointing at this machine unless set otherwise; settable by a test or host.</summary>
    public sealed partial class SilverlightHost
    {
        public const string SourceSetting = "SL_HOST_SOURCE";
        public const string DefaultSource = "http://127.0.0.1:8080/ClientBin/IxtaVel.xap";
        Uri source;
        public Uri Source
        {
            get { return source ?? (source = new Uri(Environment.GetEnvironmentVariable(SourceSetting) ?? DefaultSource)); }
            set { source = value; }
        }
        public Content Content { get; } = new Content();
    }

    public sealed partial class Content
    {
        /// <summary>
        /// Fixed at 1280 by 1024 until set; Silverlight's Content reports the plug-in's rendered
        /// size through read-only properties.
        /// </summary>
        public double ActualWidth { get; set; } = 1280;
        public double ActualHeight { get; set; } = 1024;
    }

    public abstract partial class ExternalPart : DependencyObject
    {
        public Uri Source { get; set; }
    }

    public sealed partial class AssemblyPart : DependencyObject
    {
        public AssemblyPart() { }
        public string Source { get; set; }
        /// <summary>Loads the assembly from the stream's bytes.</summary>
        public Assembly Load(Stream assemblyStream)
        {
            if (assemblyStream == null) throw new ArgumentNullException("assemblyStream");
            var ms = new MemoryStream();
            assemblyStream.CopyTo(ms);
            var asm = Assembly.Load(ms.ToArray());
            Markup.XamlReader.ForgetTypeCache();
            return asm;
        }
    }

    public sealed partial class AssemblyPartCollection : PresentationFrameworkCollection<AssemblyPart> { }
    public sealed partial class ExternalPartCollection : PresentationFrameworkCollection<ExternalPart> { }

    public sealed partial class Deployment : DependencyObject
    {
        static Deployment current = new Deployment();
        public static Deployment Current { get { return current; } }
        /// <summary>
        /// Starts empty; Silverlight fills Parts from the package's manifest.
        /// </summary>
        public AssemblyPartCollection Parts { get; } = new AssemblyPartCollection();
        public ExternalPartCollection ExternalParts { get; } = new ExternalPartCollection();
    }
}

namespace System.Windows.Resources
{
    public partial class StreamResourceInfo
    {
        /// <summary>
        /// contentType is dropped; Silverlight's StreamResourceInfo keeps it as ContentType.
        /// </summary>
        public StreamResourceInfo(Stream stream, string contentType) { Stream = stream; }
        public Stream Stream { get; private set; }
    }
}
