/*
 * Looks up the one module whose Panel equals the given value.
 */
namespace DomainModel.Launcher.Acesso
{
    public interface IAppRepository
    {
        App FindAppByPanel(string panel);
    }
}
