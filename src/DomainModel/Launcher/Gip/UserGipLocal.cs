using DomainModel.Launcher.Acesso;

namespace DomainModel.Launcher.Gip
{
    /// <summary>
    /// The local copy of the user's staff record
    /// </summary>
    public class UserGipLocal : UserGip
    {
        protected UserGipLocal()
        {
        }

        public UserGipLocal(User user)
        {
            User = user;
            Matricula = user.Matricula;
        }

        public virtual int Id { get; protected set; }
        public virtual User User { get; protected set; }
    }
}
