using System;

namespace DomainModel.Launcher.VersionModel
{
    /// <summary>
    /// A published version of the launcher itself
    /// </summary>
    public class VersionLauncher
    {
        public virtual int Id { get; set; }
        public virtual string Version { get; set; }
        public virtual DateTime Date { get; set; }
    }
}
