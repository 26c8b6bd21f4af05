/*
 * One tutorial topic; it names its language through the lang_name string, with no key or link to a
 * language row.
 */
namespace WebTutorialBlog.Models
{
    public partial class tutorial
    {
        public int Id { get; set; }
        public string lang_name { get; set; }
        public string Topic_name { get; set; }
        public string topic_def { get; set; }
        public string topic_code { get; set; }
        public string output { get; set; }
    }
}
