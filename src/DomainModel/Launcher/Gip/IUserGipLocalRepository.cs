/*
 * Reads and saves the local staff record linked to a launcher user.
 */
using DomainModel.Launcher.Acesso;

namespace DomainModel.Launcher.Gip
{
    public interface IUserGipLocalRepository
    {
        UserGipLocal GetUserData(User user);
        void Save(UserGipLocal userGipLocal);
    }
}
