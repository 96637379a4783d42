/// <summary>
/// Auto-property shape of one alias entry, used as the element type of objects.aliases.
/// </summary>
public class aliases
{
    public string alias { get; set; }
    public string conference { get; set; }
    public string description { get; set; }
    public int id { get; set; }
}
