/*
 * Sign-in and sign-up contract; HomeDepository's signin returns null on no match.
 */
namespace WebTutorialBlog.Models
{
    using System.Web;

    public interface IHomeDepository
    {
        user signin(user u);
        void signup(user u);
    }
}
