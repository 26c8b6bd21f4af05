namespace WebTutorialBlog.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class webBlogDataEntities : DbContext
    {
        public webBlogDataEntities()
            : base("name=webBlogDataEntities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<contact> contacts { get; set; }
        public DbSet<tutorial> tutorials { get; set; }
        public DbSet<comment> comments { get; set; }
        public DbSet<user> users { get; set; }
        public DbSet<language> languages { get; set; }
    }
}
