/*
 * Declares the fields of one conference record inside a conference response, using DataMember
 * names that match the JSON keys. Aliases and automatic participants arrive as typed lists. The
 * IVR theme arrives as a small nested object. Call rates, guest view and participant limit are
 * left as object. The record also carries guest_pin, alias and conference fields.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Anywhere_Zenritro_for_Outlook
{
    public class objects
    {
        [DataMember]
        public List<aliases> aliases { get; set; }

        [DataMember]
        public bool allow_guests { get; set; }

        [DataMember]
        public List<automatic_participants> automatic_participants { get; set; }

        /// <summary>
        /// Nested shape for the IVR theme, giving its id, name and uuid, whereas PexipConferenceDB
        /// keeps the theme only as a plain Object.
        /// </summary>
        [DataContract]
        public class IvrTheme1
        {
            [DataMember]
            public int id { get; set; }

            [DataMember]
            public string name { get; set; }

            [DataMember]
            public string uuid { get; set; }
        }

        [DataMember]
        public IvrTheme1 ivr_theme { get; set; }

        [DataMember]
        public string description { get; set; }

        [DataMember]
        public bool force_presenter_into_main { get; set; }

        /// <summary>
        /// Typed object, so the runtime type of the value is whatever the deserializer produces;
        /// readers must check it before casting.
        /// </summary>
        [DataMember]
        public object guest_view { get; set; }

        [DataMember]
        public string host_view { get; set; }

        [DataMember]
        public int id { get; set; }

        [DataMember]
        public object max_callrate_in { get; set; }

        [DataMember]
        public object max_callrate_out { get; set; }

        [DataMember]
        public string name { get; set; }

        [DataMember]
        public object participant_limit { get; set; }

        [DataMember]
        public string pin { get; set; }

        [DataMember]
        public string resource_uri { get; set; }

        [DataMember]
        public string service_type { get; set; }

        [DataMember]
        public string tag { get; set; }

        [DataMember]
        public string guest_pin { get; set; }
        /// <summary>
        /// alias and conference use the same names as the fields of an aliases entry.
        /// </summary>
        [DataMember]
        public string alias { get; set; }
        [DataMember]
        public string conference { get; set; }
    }
}
