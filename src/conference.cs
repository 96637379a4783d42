/*
 * Top-level shape of a paged list response, marked for data-contract serialization. It pairs a
 * list of conference records with a Meta block that gives the paging position and the total count.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace Anywhere_Zenritro_for_Outlook
{
    [DataContract]
    public class conference
    {
        /// <summary>
        /// The JSON key "objects" maps onto this list; each element carries one conference's
        /// fields.
        /// </summary>
        [DataMember(Name = "objects")]
        public List<objects> objects { get; set; }

        /// <summary>
        /// Paging details: limit and offset locate the current page, and next and previous are
        /// typed object so they can hold a value or null.
        /// </summary>
        [DataContract]
        public class Meta
        {
            [DataMember]
            public int limit { get; set; }

            [DataMember]
            public object next { get; set; }

            [DataMember]
            public int offset { get; set; }

            [DataMember]
            public object previous { get; set; }

            [DataMember]
            public int total_count { get; set; }
        }

        [DataMember]
        public Meta meta { get; set; }
    }
}
