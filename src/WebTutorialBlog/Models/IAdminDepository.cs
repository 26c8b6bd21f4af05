/*
 * Contract for the admin data operations that AdminDepository implements, so callers can depend on
 * it rather than on the context-backed class.
 */
namespace WebTutorialBlog.Models
{
    using System.Collections.Generic;
    using System.Web;

    public interface IAdminDepository
    {
        void addTopicRepository(Models.tutorial t);
        void addLanguageRepository(Models.language l);
       List<comment> getComments();
       List<user> getUsers();
       List<tutorial> getTutorials();
       void saveEditRepository(tutorial t);
       void saveUserRepository(user u);

       /// <summary>
       /// In AdminDepository these lookups throw when no row has the id, rather than returning
       /// null.
       /// </summary>
       user getUser(int id);
       tutorial getTutorialRepository(int id);
       void deleteTopicRepository(tutorial t);
       void deleteUserRepository(user u);
        
       void deleteCommentRepository(comment c);
       void addCommentRepository(comment c);
       
    }
}
