/*
 * Row of the context's contacts set; phone is a nullable int, so a contact may leave it empty.
 */
namespace WebTutorialBlog.Models
{
    using System;
    
    public partial class contact
    {
        public int id { get; set; }
        public string name { get; set; }
        public Nullable<int> phone { get; set; }
        public string email { get; set; }
        public string msg { get; set; }
    }
}
