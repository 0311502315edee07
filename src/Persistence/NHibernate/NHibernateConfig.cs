/*
 * Builds the NHibernate session factory from code mappings. It collects the exported types in
 * AppMap's namespace, compiles them into one mapping, and binds that mapping to PostgreSQL through
 * Npgsql.
 */
using System.Linq;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Dialect;
using NHibernate.Driver;
using NHibernate.Mapping.ByCode;
using Persistence.NHibernate.Mappings;

namespace Persistence.NHibernate
{
    public class NHibernateConfig
    {
        /// <summary>
        /// PostgreSQL through Npgsql, with the connection string "Launcher" of App.config and the
        /// class mappings of Persistence.NHibernate.Mappings
        /// </summary>
        public ISessionFactory BuildSessionFactory()
        {
            var mapper = new ModelMapper();
            // Only types in exactly this namespace are added, so a ClassMapping placed in another
            // namespace is never loaded.
            mapper.AddMappings(typeof(AppMap).Assembly.GetExportedTypes()
                .Where(type => type.Namespace == typeof(AppMap).Namespace));

            var configuration = new Configuration();
            configuration.DataBaseIntegration(db =>
            {
                db.Dialect<PostgreSQL83Dialect>();
                db.Driver<NpgsqlDriver>();
                db.ConnectionStringName = "Launcher";
            });
            configuration.AddMapping(mapper.CompileMappingForAllExplicitlyAddedEntities());

            return configuration.BuildSessionFactory();
        }
    }
}
