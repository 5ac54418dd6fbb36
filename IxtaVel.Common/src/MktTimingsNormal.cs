using System;
namespace IxtaVel.Common
{
    /// <summary>
    /// Regular session open and close times for one exchange, kept as strings exactly as received,
    /// with no parsing.
    /// </summary>
    public class MktTimingsNormal
    {
        /// <summary>
        /// Gets or sets the exchange.
        /// </summary>
        /// <value>The exchange.</value>
        private String _Exchange;

        public String Exchange
        {
            get { return _Exchange; }
            set { _Exchange = value; }
        }

        /// <summary>
        /// Gets or sets the normal open.
        /// </summary>
        /// <value>The normal open.</value>
        private String _NormalOpen;

        public String NormalOpen
        {
            get { return _NormalOpen; }
            set { _NormalOpen = value; }
        }

        /// <summary>
        /// Gets or sets the normal close.
        /// </summary>
        /// <value>The normal close.</value>
        private String _NormalClose;

        public String NormalClose
        {
            get { return _NormalClose; }
            set { _NormalClose = value; }
        }
    }
}
