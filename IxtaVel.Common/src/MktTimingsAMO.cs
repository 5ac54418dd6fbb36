using System;
namespace IxtaVel.Common
{
    /// <summary>
    /// AMO session open and close times for one exchange, kept as strings exactly as received, with
    /// no parsing.
    /// </summary>
    public class MktTimingsAMO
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
        /// Gets or sets the AMO open.
        /// </summary>
        /// <value>The AMO open.</value>
        private String _AMOOpen;

        public String AMOOpen
        {
            get { return _AMOOpen; }
            set { _AMOOpen = value; }
        }

        /// <summary>
        /// Gets or sets the AMO close.
        /// </summary>
        /// <value>The AMO close.</value>
        private String _AMOClose;

        public String AMOClose
        {
            get { return _AMOClose; }
            set { _AMOClose = value; }
        }
    }
}
