/*
 * Reads external staff records by their primary key.
 */
using DomainModel.Launcher.Gip;
using NHibernate;

namespace Persistence.NHibernate.Persistence.Launcher.Repositories
{
    public class UserGipExternoRepository : Repository<UserGipExterno>, IUserGipExternoRepository
    {
        public UserGipExternoRepository(ISession session) : base(session)
        {
        }

        public UserGipExterno FindByMatricula(string matricula)
        {
            // Get loads the row whose assigned key equals the matricula, and returns null when no
            // row has it.
            return Session.Get<UserGipExterno>(matricula);
        }
    }
}
