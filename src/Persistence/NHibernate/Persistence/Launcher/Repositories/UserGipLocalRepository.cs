/*
 * Finds and saves the local staff record tied to a launcher user.
 */
using System.Linq;
using DomainModel.Launcher.Acesso;
using DomainModel.Launcher.Gip;
using NHibernate;

namespace Persistence.NHibernate.Persistence.Launcher.Repositories
{
    public class UserGipLocalRepository : Repository<UserGipLocal>, IUserGipLocalRepository
    {
        public UserGipLocalRepository(ISession session) : base(session)
        {
        }

        public UserGipLocal GetUserData(User user)
        {
            // Matches on the user's id; returns null when the user has no record and throws when
            // there are several.
            return Session.Query<UserGipLocal>().SingleOrDefault(x => x.User.Id == user.Id);
        }
    }
}
