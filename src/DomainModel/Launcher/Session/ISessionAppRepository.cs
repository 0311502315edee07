/*
 * Saves a new module run record or updates a stored one.
 */
namespace DomainModel.Launcher.Session
{
    public interface ISessionAppRepository
    {
        void Save(SessionApp sessionApp);
        void Update(SessionApp sessionApp);
    }
}
