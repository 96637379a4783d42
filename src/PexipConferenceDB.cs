/*
 * Holds the settings of one conference in plain getter/setter pairs. Each field has a default
 * value, and the constructor overwrites all eighteen of them from its arguments. Several settings
 * are typed object, and their defaults differ: some start as an empty string and some as false.
 * Code that reads these settings therefore has to check the runtime type before using the value.
 * ToString shows only the guest flag and the id.
 */
using System;

namespace Anywhere_Zenritro_for_Outlook
{
    public class PexipConferenceDB
    {
        private Boolean allow_guests = false;
        public Boolean Allow_guests
        {
            get { return allow_guests; }
            set { allow_guests = value; }
        }

        private int id = 0;
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string guest_pin = "";

        public string Guest_pin
        {
            get { return guest_pin; }
            set { guest_pin = value; }
        }

        private string description = "";

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        private string resource_uri = "";

        public string Resource_uri
        {
            get { return resource_uri; }
            set { resource_uri = value; }
        }

        private string service_type = "";

        public string Service_type
        {
            get { return service_type; }
            set { service_type = value; }
        }

        private string tag = "";

        public string Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        private string pin = "";
        public string Pin
        {
            get { return pin; }
            set { pin = value; }
        }

        /// <summary>
        /// Typed object rather than a number, so the default of "" and a numeric limit can both be
        /// stored; readers must not cast it straight to int.
        /// </summary>
        private object participant_limit = "";
        public object Participant_limit
        {
            get { return participant_limit; }
            set { participant_limit = value; }
        }

        private string name = "";
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private object max_callrate_out = "";
        public object Max_callrate_out
        {
            get { return max_callrate_out; }
            set { max_callrate_out = value; }
        }

        private object max_callrate_in = "";
        public object Max_callrate_in
        {
            get { return max_callrate_in; }
            set { max_callrate_in = value; }
        }

        private string host_view = "";
        public string Host_view
        {
            get { return host_view; }
            set { host_view = value; }
        }

        private object guest_view = "";
        public object Guest_view
        {
            get { return guest_view; }
            set { guest_view = value; }
        }

        private Boolean force_presenter_into_main = false;
        public Boolean Force_presenter_into_main
        {
            get { return force_presenter_into_main; }
            set { force_presenter_into_main = value; }
        }

        /// <summary>
        /// Ivr_theme, Aliases and Automatic_participants start as the boolean false, not as null or
        /// an empty string, even though they are meant to hold richer objects.
        /// </summary>
        private Object ivr_theme = false;
        public Object Ivr_theme
        {
            get { return ivr_theme; }
            set { ivr_theme = value; }
        }

        private Object aliases = false;
        public Object Aliases
        {
            get { return aliases; }
            set { aliases = value; }
        }

        private object automatic_participants = false;
        public object Automatic_participants
        {
            get { return automatic_participants; }
            set { automatic_participants = value; }
        }

        /// <summary>
        /// The parameter order does not match the order the fields are declared in, so positional
        /// callers must follow this signature exactly. Each argument is stored as given, with no
        /// null checks or copying.
        /// </summary>
        public PexipConferenceDB(object Aliases, Boolean Allow_guests, object Automatic_participants, string Description,
            Boolean Force_presenter_into_main, string guest_pin, object Guest_view, string Host_view, int Id, object Ivr_theme,
            object Max_callrate_in, object Max_callrate_out, string Name, object Participant_limit, string Pin, string Resource_uri,
            string Service_type, string Tag)
        {
            allow_guests = Allow_guests;
            description = Description;
            force_presenter_into_main = Force_presenter_into_main;
            // The this qualifier is required because this parameter, unlike the others, has the
            // same lowercase name as the field; without it the parameter would be assigned to
            // itself.
            this.guest_pin = guest_pin;
            guest_view = Guest_view;
            host_view = Host_view;
            id = Id;
            ivr_theme = Ivr_theme;
            max_callrate_in = Max_callrate_in;
            max_callrate_out = Max_callrate_out;
            name = Name;
            participant_limit = Participant_limit;
            pin = Pin;
            resource_uri = Resource_uri;
            service_type = Service_type;
            tag = Tag;
            aliases = Aliases;
            automatic_participants = Automatic_participants;
        }

        /// <summary>
        /// For example, allow_guests true and id 5 format as "True (5)".
        /// </summary>
        public override string ToString()
        {
            return String.Format("{0} ({1})", this.Allow_guests, this.Id);
        }
    }

}
