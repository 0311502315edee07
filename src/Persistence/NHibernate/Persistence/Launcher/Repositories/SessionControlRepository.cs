/*
 * Persists launcher sessions through the inherited Save and Update, which call SaveOrUpdate and
 * Update on the session.
 */
using DomainModel.Launcher.Session;
using NHibernate;

namespace Persistence.NHibernate.Persistence.Launcher.Repositories
{
    public class SessionControlRepository : Repository<SessionControl>, ISessionControlRepository
    {
        public SessionControlRepository(ISession session) : base(session)
        {
        }
    }
}
