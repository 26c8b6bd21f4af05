/*
 * Signs users in by finding a row whose username and password both equal the given ones, and signs
 * them up by inserting and saving a new row.
 */
namespace WebTutorialBlog.Models
{
    using System;
    using System.Linq;
    using System.Web;

    public class HomeDepository : IHomeDepository
    {
        private webBlogDataEntities de = new webBlogDataEntities();
        public user signin(user u)
        {

            try
            {
             // First throws InvalidOperationException when nothing matches; the catch turns that
             // into null, which callers must check.
             return (from x in de.users where x.username.Equals(u.username) && x.password.Equals(u.password) select x).First();
            }
            catch (InvalidOperationException)
            {
                return null;
            }

        }

        public void signup(user u)
        {
            de.users.Add(u);
            de.SaveChanges();
        }
    }
}
