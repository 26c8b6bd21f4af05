/*
 * Row of the context's comments set; date is stored as text, not as DateTime.
 */
namespace WebTutorialBlog.Models
{
    public partial class comment
    {
        public int Id { get; set; }
        public string username { get; set; }
        public string coment { get; set; }
        public string image { get; set; }
        public string date { get; set; }
    }
}
