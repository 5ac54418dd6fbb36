/*
 * Downloads one or more XAP packages from the host's ClientBin folder and loads the assemblies
 * listed in each package's manifest. It then downloads and loads any extension part zips the
 * running deployment doesn't already carry, and reports the result through LoadXapCompleted. The
 * work runs in two phases, switched through the DownloadComplete delegate: first it points at
 * _xapDownloaded, and once every XAP has been processed it is swapped to _externalPartsDownloaded
 * for the zip phase. Each download completion buffers its stream, loads assemblies from it, bumps
 * a counter or list, and asks _checkStatus whether its phase is done.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows;
using System.Windows.Resources;
using System.Xml.Linq;

namespace IxtaVel.Common
{
    public class LoadXap
    {
        /// <summary>
        /// Site root, taken as the host source URI cut before the first "/ClientBin"; every
        /// download URI is built from it.
        /// </summary>
        string _hosturl;
        List<string> _externalParts;
        /// <summary>
        /// Zip names already processed; its count is compared with _externalParts to end the zip
        /// phase.
        /// </summary>
        List<string> _loadedExternalParts;
        /// <summary>
        /// Holds only assemblies whose file name matches a requested XAP name, while _assemblyNames
        /// holds the full name of every assembly loaded.
        /// </summary>
        List<Assembly> _assemblies;
        List<string> _xapFiles;
        List<string> _assemblyNames;
        int _loadedXapCount;
        private delegate void DownloadCompleted();
        /// <summary>
        /// Points at the handler for the phase in progress, so it must be assigned before any
        /// download of that phase can complete.
        /// </summary>
        private DownloadCompleted DownloadComplete;

        object _userState;

        public event EventHandler<LoadXapCompletedEventArgs> LoadXapCompleted;

        public LoadXap()
        {
            _hosturl = Application.Current.Host.Source.AbsoluteUri;
            // The source URI must contain "/ClientBin"; without it IndexOf returns -1 and
            // Substring throws. For a source ending in /app/ClientBin/Main.xap this keeps
            // everything up to /app.
            _hosturl = _hosturl.Substring(0, _hosturl.IndexOf("/ClientBin"));
            _assemblies = new List<Assembly>();
            _assemblyNames = new List<string>();
            _externalParts = new List<string>();
            _loadedExternalParts = new List<string>();
        }

        public void LoadXapAsync(List<string> xapFiles, Object userState = null)
        {
            _xapFiles = xapFiles;
            _userState = userState;
            // Set before the downloads start so that the completion of the first phase lands in
            // _xapDownloaded.
            DownloadComplete = new DownloadCompleted(_xapDownloaded);
            foreach (string source in _xapFiles)
                _downloadSource(source, "xap");
        }

        void _downloadSource(string source, string type)
        {
            Uri u = new Uri(_hosturl + "/ClientBin/" + source, UriKind.Absolute);
            WebClient wc = new WebClient();
            wc.OpenReadCompleted += delegate(object senderClient, OpenReadCompletedEventArgs rc)
            {
                try
                {
                    // The XAP is read more than once (manifest, then parts): Silverlight's WebClient buffered the
                    // reply (AllowReadStreamBuffering), .NET's hands a forward-only stream, so it is buffered here.
                    MemoryStream buffered = new MemoryStream();
                    rc.Result.CopyTo(buffered);
                    _processStream(buffered, source, type);
                    // True only on the completion that finishes its phase, so the phase handler
                    // runs once per phase.
                    if (_checkStatus(type))
                        DownloadComplete();
                }
                catch (Exception ex)
                {
                    // Each failing download raises the event on its own, with Error set and
                    // AssemblyNames left unset. The failed item is not counted toward its phase.
                    if (LoadXapCompleted != null)
                        LoadXapCompleted(this, new LoadXapCompletedEventArgs() { Assemblies = _assemblies, UserState = _userState, Error = ex });
                }
            };
            wc.OpenReadAsync(u);
        }

        void _processStream(Stream stream, string source, string type)
        {
            if (type == "xap")
            {
                // Opens AppManifest.xaml inside the buffered package; the same stream is read
                // again below for each assembly part.
                StreamReader s1 = new StreamReader(Application.GetResourceStream(new StreamResourceInfo(stream, null), new Uri("AppManifest.xaml", UriKind.Relative)).Stream);
                string manifestString = s1.ReadToEnd();
                XDocument deployment = XDocument.Parse(manifestString);

                // Get entry point and Extensions
                XElement r = deployment.Root;
                // Takes the grandchildren of the manifest root, that is, the entries inside each
                // section such as AssemblyPart and ExtensionPart. Every entry kept must carry a
                // Source attribute, or .Value throws.
                List<XElement> lstElements = r.Elements().Elements().ToList();
                List<string> partsToLoad = lstElements.Where(xe => xe.Name.LocalName != "ExtensionPart" && xe.Name.LocalName != "OutOfBrowserSettings").Select(xe => xe.Attribute("Source").Value).ToList();
                // Extension sources pile up across all XAPs; duplicates and parts the deployment
                // already has are removed in _xapDownloaded.
                _externalParts.AddRange(lstElements.Where(xe => xe.Name.LocalName == "ExtensionPart").Select(xe => xe.Attribute("Source").Value));

                // Load the assembly parts
                foreach (string part in partsToLoad)
                    _processStreamResource(stream, part, "application/binary");
                // Counted only after all of the package's parts have loaded.
                _loadedXapCount++;
            }
            else
            {
                // The zip holds a dll named after it, so "Foo.zip" is opened as "Foo.dll". Replace
                // swaps every "zip" in the name, not just the extension.
                _processStreamResource(stream, source.Replace("zip", "dll"), "application/x-zip-compressed");
                _loadedExternalParts.Add(source);
            }

        }

        void _xapDownloaded()
        {
            // Filter the downloaded source as the dll part names and the file names are different
            // The actual zip file contain the same name as the loaded dll, but with a different extension.
            _externalParts = _externalParts.Where<string>(source=>!Deployment.Current.ExternalParts.Any<ExternalPart>(ex => ex.Source.ToString() == source) && !Deployment.Current.Parts.Any<AssemblyPart>(ex => ex.Source.ToString() == source.Replace("zip", "dll"))).Distinct().ToList();
            // Swapped before any zip download starts, so their completions end the second phase
            // instead of re-entering this one.
            DownloadComplete = new DownloadCompleted(_externalPartsDownloaded);
            // With nothing left to fetch, the completion event fires at once and the loop below
            // does nothing.
            if (_externalParts.Count == 0)
                DownloadComplete();
            foreach (string source in _externalParts)
                _downloadSource(source, "zip");
        }

        void _externalPartsDownloaded()
        {
            if (LoadXapCompleted != null)
                LoadXapCompleted(this, new LoadXapCompletedEventArgs()
                {
                    Assemblies = _assemblies, 
                    AssemblyNames = _assemblyNames, 
                    UserState = _userState
                });
        }

        void _processStreamResource(Stream stream, string source, string streamtype)
        {
            // Reads the named entry out of the buffered package or zip as a stream.
            StreamResourceInfo sri = Application.GetResourceStream(new StreamResourceInfo(stream, streamtype), new Uri(source, UriKind.Relative));
            AssemblyPart part = new AssemblyPart();
            Assembly a = part.Load(sri.Stream);
            if (a != null)
            {
                // For a requested "Reports.xap", only the assembly loaded from "Reports.dll" goes
                // to _assemblies; other parts go only to _assemblyNames.
                if (_xapFiles.Any<string>(xap => source == xap.Replace("xap", "dll")))
                    _assemblies.Add(a);
                _assemblyNames.Add(a.FullName);
            }
        }

        bool _checkStatus(string type)
        {
            switch (type)
            {
                case "xap":
                    // Counts processed XAP packages, whatever assemblies each one carries.
                    return _loadedXapCount == _xapFiles.Count;
                case "zip":
                    // _externalParts is final by now, since it was filtered before the zip
                    // downloads started.
                    return _externalParts.Count == _loadedExternalParts.Count;
                default:
                    return false;
            }
        }
    }

    /// <summary>
    /// Carries the outcome: Error is null on success, and on failure Assemblies holds what had
    /// loaded before the failure.
    /// </summary>
    public class LoadXapCompletedEventArgs : EventArgs
    {
        List<string> _assemblyNames;
        List<Assembly> _assemblies;
        Object _userState;
        Exception _ex;

        public List<string> AssemblyNames
        {
            get { return _assemblyNames; }
            set { _assemblyNames = value; }
        }

        public List<Assembly> Assemblies
        {
            get { return _assemblies; }
            set { _assemblies = value; }
        }

        public Object UserState
        {
            get { return _userState; }
            set { _userState = value; }
        }

        public Exception Error
        {
            get { return _ex; }
            set { _ex = value; }
        }
    }
}
