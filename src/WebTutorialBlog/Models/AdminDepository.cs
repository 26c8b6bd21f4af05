/*
 * Handles admin data work on tutorials, languages, users and comments through one Entity Framework
 * context. Each add, edit or delete stages its change and calls SaveChanges at once, so every call
 * is its own commit. The list methods load whole tables with ToList.
 */
namespace WebTutorialBlog.Models
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;

    public class AdminDepository: IAdminDepository
    {
        /// <summary>
        /// The context lives as long as this object, so entities read through getUser or
        /// getTutorialRepository stay tracked and can be passed straight to the delete methods.
        /// </summary>
        private webBlogDataEntities de = new webBlogDataEntities();
        
        public void addTopicRepository(Models.tutorial t)
        {
            de.tutorials.Add(t);
            de.SaveChanges();
        }
        public void addLanguageRepository(Models.language l)
        {
            de.languages.Add(l);
            de.SaveChanges();
        }
       
        public List<comment> getComments()
        {
            return de.comments.ToList();
        }
        public List<user> getUsers()
        {
            return de.users.ToList();
        }
        public List<tutorial> getTutorials()
        {
            return de.tutorials.ToList();
        }
        public void saveEditRepository(tutorial t)
        {
            // Setting Modified attaches a detached entity, such as one rebuilt from posted values,
            // and makes SaveChanges update all its mapped columns.
            de.Entry(t).State = System.Data.Entity.EntityState.Modified;
            de.SaveChanges();
        }
        public void saveUserRepository(user u)
        {
            de.Entry(u).State = System.Data.Entity.EntityState.Modified;
            de.SaveChanges();
        }
   
  
        public user getUser(int id)
        {
            // First throws InvalidOperationException when no row has this id; nothing catches it
            // here.
            return (from m in de.users where m.Id == id select m).First();
        }
        public tutorial getTutorialRepository(int id)
        {
            return (from m in de.tutorials where m.Id == id select m).First();
        }
       
        public void deleteTopicRepository(tutorial t)
        {
            // Remove expects an entity tracked by this same context; a detached instance makes it
            // throw.
            de.tutorials.Remove(t);
            de.SaveChanges();
        }
        public void deleteUserRepository(user u)
        {
            de.users.Remove(u);
            de.SaveChanges();
        }
        public void deleteCommentRepository(comment c)
        {
            de.comments.Remove(c);
            de.SaveChanges();
        }
        public void addCommentRepository(comment c)
        {
            de.comments.Add(c);
            de.SaveChanges();
        }
    }
}
