/*
 * Carries the display text, URI tag, image source string and BitmapImage for one client link.
 * BitMapImage is not loaded from ImageSource here, so callers set each one separately.
 */
using System.Windows.Media.Imaging;
namespace IxtaVel.Common
{
    public class ClientLinksDetails
    {
        string displayText;
        public string DisplayText
        {
            get { return displayText; }
            set { displayText = value; }
        }

        string uriTag;
        public string UriTag
        {
            get { return uriTag; }
            set { uriTag = value; }
        }

        string imageSource;
        public string ImageSource
        {
            get { return imageSource; }
            set { imageSource = value; }
        }

        BitmapImage bitmapImage;
        public BitmapImage BitMapImage
        {
            get { return bitmapImage; }
            set { bitmapImage = value; }
        }
    }
}
