/*
 * Row of the languages set, holding a name and an image value.
 */
namespace WebTutorialBlog.Models
{
    public partial class language
    {
        public int Id { get; set; }
        public string lang_name { get; set; }
        public string img { get; set; }
    }
}
