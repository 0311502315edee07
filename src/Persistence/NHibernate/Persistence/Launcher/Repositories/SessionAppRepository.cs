/*
 * Saves and updates module run records through the session, with no queries of its own.
 */
using DomainModel.Launcher.Session;
using NHibernate;

namespace Persistence.NHibernate.Persistence.Launcher.Repositories
{
    public class SessionAppRepository : Repository<SessionApp>, ISessionAppRepository
    {
        public SessionAppRepository(ISession session) : base(session)
        {
        }
    }
}
