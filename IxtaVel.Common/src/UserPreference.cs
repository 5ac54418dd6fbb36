/*
 * Keeps one application-wide GeneralPreferences object in a static property, which stays null
 * until something assigns it.
 */
using System.Security.Cryptography;
using System.Windows.Browser;
using System.Xml.Serialization;

namespace IxtaVel.Common
{
    public static class UserPreference
    {
        private static GeneralPreferences _General;

        public static GeneralPreferences General
        {
            get => _General;
            set => _General = value;
        }

    }
}
