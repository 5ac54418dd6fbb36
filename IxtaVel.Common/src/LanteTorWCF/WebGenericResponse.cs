/*
 * Declares the members a service reply carries: a status flag, text, a numeric code and payloads
 * of several shapes. Each is marked DataMember, so the data contract serializer includes it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace IxtaVel.Common.LanteTorWCF
{
    /// <summary>
    /// The reply members the callers read (the generated part is in Reference.cs).
    /// </summary>
    public partial class WebGenericResponse
    {
        [DataMember]
        public bool ResponseStatus { get; set; }

        [DataMember]
        public string ResponseString { get; set; }

        [DataMember]
        public int ResponseCode { get; set; }

        /// <summary>
        /// Typed as object, so readers cast it to the type the particular call returns.
        /// </summary>
        [DataMember]
        public object ResponseObject { get; set; }

        [DataMember]
        public Dictionary<string, string> ResponseDictionary { get; set; }

        [DataMember]
        public List<Dictionary<string, string>> ResponseDictList { get; set; }

        [DataMember]
        public SLDataSet ResponseSLDataSet { get; set; }
    }
}
