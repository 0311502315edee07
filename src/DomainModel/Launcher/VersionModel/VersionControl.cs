using System;
using DomainModel.Launcher.Acesso;

namespace DomainModel.Launcher.VersionModel
{
    /// <summary>
    /// A published release of a module: a zip at Link holding Files at its top
    /// </summary>
    public class VersionControl
    {
        public virtual int Id { get; set; }
        public virtual App App { get; set; }

        /// <summary>
        /// Four-part version, such as 1.0.0.0
        /// </summary>
        public virtual string Version { get; set; }

        /// <summary>
        /// Release date
        /// </summary>
        public virtual DateTime Date { get; set; }
        public virtual string Link { get; set; }

        /// <summary>
        /// The release's file names, relative to the module's folder, separated by ';'
        /// </summary>
        public virtual string Files { get; set; }

        public virtual string[] GetFiles()
        {
            var files = (Files ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            return files.Length == 0 ? null : files;
        }
    }
}
