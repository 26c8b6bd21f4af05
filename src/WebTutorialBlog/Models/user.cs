/*
 * Account row used by both repositories; signin matches on username and password, and dob is a
 * non-nullable DateTime, so every user holds a birth date.
 */
namespace WebTutorialBlog.Models
{
    using System;
    
    public partial class user
    {
        public int Id { get; set; }
        public string fname { get; set; }
        public string lname { get; set; }
        public System.DateTime dob { get; set; }
        public string password { get; set; }
        public string gender { get; set; }
        public string nationality { get; set; }
        public string img { get; set; }
        public string email { get; set; }
        public string username { get; set; }
    }
}
