/*
 * Declares the shape of one automatic participant: its alias, protocol, role and DTMF sequence, a
 * streaming flag, a description and an id. Lists of these are held in
 * objects.automatic_participants.
 */
namespace Anywhere_Zenritro_for_Outlook
{
    public class automatic_participants
    {
        public string alias { get; set; }
        public string description { get; set; }
        public string dtmf_sequence { get; set; }
        public int id { get; set; }
        public string protocol { get; set; }
        public string role { get; set; }
        public bool streaming { get; set; }
    }
}
