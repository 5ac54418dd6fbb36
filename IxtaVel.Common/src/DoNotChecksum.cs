/*
 * Defines a marker attribute with no data, usable on properties and fields.
 */
using System;

namespace IxtaVel.Common
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class DoNotChecksum : Attribute
    {
        public DoNotChecksum()
        {
            
        }
    }
}
