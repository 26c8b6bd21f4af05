// Stand-in: the netstandard System.Data.SQLite connection has no DbProviderFactory on Mono, so EF6 is answered here.
namespace WebTutorialBlog.Models
{
    using System.Data.Common;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.SQLite;
    using System.Data.SQLite.EF6;

    public class SQLiteProviderFactoryResolver : DbConfiguration, IDbProviderFactoryResolver
    {
        public SQLiteProviderFactoryResolver()
        {
            SetProviderFactoryResolver(this);
        }

        public DbProviderFactory ResolveProviderFactory(DbConnection connection)
        {
            return connection is SQLiteConnection ? SQLiteProviderFactory.Instance : DbProviderFactories.GetFactory(connection);
        }
    }
}
