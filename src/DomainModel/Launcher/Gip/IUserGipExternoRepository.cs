/*
 * Reads the external staff record keyed by the given Matricula.
 */
namespace DomainModel.Launcher.Gip
{
    public interface IUserGipExternoRepository
    {
        UserGipExterno FindByMatricula(string matricula);
    }
}
