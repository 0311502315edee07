using System.Linq;
using DomainModel.Launcher.Acesso;
using DomainModel.Launcher.VersionModel;
using NHibernate;

namespace Persistence.NHibernate.Persistence.Launcher.Repositories
{
    public class VersionControlRepository : Repository<VersionControl>, IVersionControlRepository
    {
        public VersionControlRepository(ISession session) : base(session)
        {
        }

        /// <summary>
        /// The app's release with that version, null when there is none
        /// </summary>
        public VersionControl FindVersion(App app, string version)
        {
            return Session.Query<VersionControl>().FirstOrDefault(x => x.App.Id == app.Id && x.Version == version);
        }

        /// <summary>
        /// The app's newest release by date, then id
        /// </summary>
        public VersionControl GetLastVersion(App app)
        {
            return Session.Query<VersionControl>()
                .Where(x => x.App.Id == app.Id)
                .OrderByDescending(x => x.Date).ThenByDescending(x => x.Id)
                .FirstOrDefault();
        }
    }
}
