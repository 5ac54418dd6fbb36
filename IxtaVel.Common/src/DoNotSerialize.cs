using System;

namespace IxtaVel.Common
{
    /// <summary>
    /// Attribute for not serializing a property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class DoNotSerialize : Attribute
    {
        /// <summary>
        /// Marker only: the attribute carries no state, and its meaning comes entirely from
        /// whatever code checks for it.
        /// </summary>
        public DoNotSerialize()
        {
            
        }
    }
}
