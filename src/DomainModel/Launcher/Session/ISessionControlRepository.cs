/*
 * Saves a new launcher session, as FrmLogin does at login, or updates one.
 */
namespace DomainModel.Launcher.Session
{
    public interface ISessionControlRepository
    {
        void Save(SessionControl sessionControl);
        void Update(SessionControl sessionControl);
    }
}
