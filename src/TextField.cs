/*
 * Plain name and value string pair, with no XML mapping attributes.
 */
namespace Model
{
    public class TextField
    {
		public string name { get; set; }
		public string value { get; set; }
    }
}
