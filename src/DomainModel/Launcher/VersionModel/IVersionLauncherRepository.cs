/*
 * Returns the newest published launcher version, or null if none.
 */
namespace DomainModel.Launcher.VersionModel
{
    public interface IVersionLauncherRepository
    {
        VersionLauncher GetLastVersion();
    }
}
