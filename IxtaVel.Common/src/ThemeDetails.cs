/*
 * Pairs a theme's internal name with the name shown to users, as plain strings with no validation.
 */
namespace IxtaVel.Common
{
    public class ThemeDetails
    {
        string themeName;
        public string ThemeName
        {
            get { return themeName; }
            set { themeName = value; }
        }

        string displayName;
        public string DisplayName
        {
            get { return displayName; }
            set { displayName = value; }
        }
    }
}
