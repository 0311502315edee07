/*
 * Queries modules through the NHibernate session passed in.
 */
using System.Linq;
using DomainModel.Launcher.Acesso;
using NHibernate;

namespace Persistence.NHibernate.Persistence.Launcher.Repositories
{
    public class AppRepository : Repository<App>, IAppRepository
    {
        public AppRepository(ISession session) : base(session)
        {
        }

        public App FindAppByPanel(string panel)
        {
            // Returns null when no module has that panel and throws when two or more do.
            return Session.Query<App>().SingleOrDefault(x => x.Panel == panel);
        }
    }
}
