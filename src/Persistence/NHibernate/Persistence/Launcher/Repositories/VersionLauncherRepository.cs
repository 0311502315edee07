using System.Linq;
using DomainModel.Launcher.VersionModel;
using NHibernate;

namespace Persistence.NHibernate.Persistence.Launcher.Repositories
{
    public class VersionLauncherRepository : Repository<VersionLauncher>, IVersionLauncherRepository
    {
        public VersionLauncherRepository(ISession session) : base(session)
        {
        }

        /// <summary>
        /// The newest launcher version by date, then id; null when none is published
        /// </summary>
        public VersionLauncher GetLastVersion()
        {
            return Session.Query<VersionLauncher>()
                .OrderByDescending(x => x.Date).ThenByDescending(x => x.Id)
                .FirstOrDefault();
        }
    }
}
