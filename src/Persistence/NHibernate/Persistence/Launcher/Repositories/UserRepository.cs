/*
 * Looks up launcher users by matricula through the NHibernate session.
 */
using System.Linq;
using DomainModel.Launcher.Acesso;
using NHibernate;

namespace Persistence.NHibernate.Persistence.Launcher.Repositories
{
    public class UserRepository : Repository<User>, IUserRepository
    {
        public UserRepository(ISession session) : base(session)
        {
        }

        public User FindByMatricula(string matricula)
        {
            // Matches the stored text exactly; returns null when absent and throws if two users
            // share the matricula.
            return Session.Query<User>().SingleOrDefault(x => x.Matricula == matricula);
        }
    }
}
