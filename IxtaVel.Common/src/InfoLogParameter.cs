using System;

namespace IxtaVel.Common
{
    /// <summary>
    /// Contians Param to Logging
    /// </summary>
    public class InfoLogParameter
    {              
        /// <summary>
        /// Gets or sets the info date time.
        /// </summary>
        /// <value>The info date time.</value>
        public string DateTime { get; set; }
        
        /// <summary>
        /// Gets or sets the info user ID.
        /// </summary>
        /// <value>The info user ID.</value>
        public string UserID { get; set; }
        
        /// <summary>
        /// Gets or sets the info group ID.
        /// </summary>
        /// <value>The info group ID.</value>
        public string GroupID { get; set; }
        
        /// <summary>
        /// Gets or sets the session ID.
        /// </summary>
        /// <value>The session ID.</value>
        public string SessionID { get; set; }
        
        /// <summary>
        /// Gets or sets the info data.
        /// </summary>
        /// <value>The info data.</value>
        public string InfoData { get; set; }        

        /// <summary>
        /// Gets or sets the module.
        /// </summary>
        /// <value>The module.</value>
        public string Module { get; set; }
    }
}
