namespace DomainModel.Launcher.Acesso
{
    /// <summary>
    /// A module: a program that the launcher installs into RootFolder + Local and starts.
    /// </summary>
    public class App
    {
        public virtual int Id { get; set; }
        public virtual bool Active { get; set; }
        public virtual bool Delete { get; set; }
        public virtual string Panel { get; set; }
        public virtual string Name { get; set; }
        public virtual string Local { get; set; }
        public virtual string Process { get; set; }
        public virtual string Executable { get; set; }
    }
}
