// Stands in for C1.Util.Licensing.LicenseHelper, the component library's licence check. This stand-in never grants a
// licence: each call reports the type as unlicensed with one line, the way an evaluation build would, and returns.
using System;

namespace C1.Util.Licensing
{
    public static partial class LicenseHelper
    {
        /// <summary>Writes one line naming the unlicensed type; grants nothing and never throws.</summary>
        public static void License(Type type, object instance)
        {
            Console.WriteLine("License: no licence found for " + (type == null ? "(unknown)" : type.FullName) + "; running unlicensed.");
        }
    }
}
