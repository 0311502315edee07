/*
 * Finds a module's release by exact version text, or its newest release.
 */
using DomainModel.Launcher.Acesso;

namespace DomainModel.Launcher.VersionModel
{
    public interface IVersionControlRepository
    {
        VersionControl FindVersion(App app, string version);
        VersionControl GetLastVersion(App app);
    }
}
