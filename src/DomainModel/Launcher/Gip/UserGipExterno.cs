namespace DomainModel.Launcher.Gip
{
    /// <summary>
    /// The external staff record, read only, found by Matricula
    /// </summary>
    public class UserGipExterno : UserGip
    {
    }
}
