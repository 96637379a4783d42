/*
 * Holds one conference alias: the alias text, the conference it points to, a description, a
 * numeric id and a resource URI. The constructor fills all five fields; afterwards each one can be
 * changed through its property. ToString gives a short label made of the alias and the id.
 */
using System;

namespace Anywhere_Zenritro_for_Outlook
{
    public class PexipConference_AliasDB
    {
        private string alias = "";
        public string Alias
        {
            get { return alias; }
            set { alias = value; }
        }

        private string conference = "";
        public string Conference
        {
            get { return conference; }
            set { conference = value; }
        }

        private string description = "";
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        private int id = 0;
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string resource_uri = "";
        public string Resource_uri
        {
            get { return resource_uri; }
            set { resource_uri = value; }
        }

        /// <summary>
        /// The arguments are stored unchanged, with no validation, so a null argument replaces the
        /// empty-string default.
        /// </summary>
        public PexipConference_AliasDB(string Alias, string Conference, string Description, int Id, string Resource_uri)
        {
            alias = Alias;
            conference = Conference;
            description = Description;
            id = Id;
            resource_uri = Resource_uri;
        }

        /// <summary>
        /// For example, alias "room1" with id 3 yields "room1 (3)".
        /// </summary>
        public override string ToString()
        {
            return String.Format("{0} ({1})", this.Alias, this.Id);
        }
    }
}
