using NHibernate;

namespace Persistence.NHibernate.Persistence.Launcher.Repositories
{
    /// <summary>
    /// Save and Update on the scoped session for the repositories of this namespace. It implements no
    /// interface, so Program.RegisterRepositoriesLauncher passes it over.
    /// </summary>
    public abstract class Repository<T>
    {
        protected readonly ISession Session;

        protected Repository(ISession session)
        {
            Session = session;
        }

        public void Save(T entity)
        {
            Session.SaveOrUpdate(entity);
        }

        public void Update(T entity)
        {
            Session.Update(entity);
        }
    }
}
