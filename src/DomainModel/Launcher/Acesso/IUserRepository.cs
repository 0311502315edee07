/*
 * Finds a launcher user by Matricula, the login field of FrmLogin.
 */
namespace DomainModel.Launcher.Acesso
{
    public interface IUserRepository
    {
        User FindByMatricula(string matricula);
    }
}
