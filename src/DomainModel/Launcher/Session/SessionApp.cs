/*
 * Records one run of a module within a launcher session. The constructor stamps the start time
 * from the local clock. CloseSession later sets the end time and the process exit code, which both
 * stay null while the run is open.
 */
using System;
using DomainModel.Launcher.Acesso;
using DomainModel.Launcher.VersionModel;

namespace DomainModel.Launcher.Session
{
    /// <summary>
    /// One run of a module within a session
    /// </summary>
    public class SessionApp
    {
        /// <summary>
        /// Parameterless constructor for NHibernate to build loaded rows; it is protected, so other
        /// code must supply session, module and release.
        /// </summary>
        protected SessionApp()
        {
        }

        public SessionApp(SessionControl sessionControl, App app, VersionControl versionControl)
        {
            SessionControl = sessionControl;
            App = app;
            VersionControl = versionControl;
            StartTime = DateTime.Now;
        }

        public virtual int Id { get; protected set; }
        public virtual SessionControl SessionControl { get; protected set; }
        public virtual App App { get; protected set; }
        public virtual VersionControl VersionControl { get; protected set; }
        public virtual DateTime StartTime { get; protected set; }
        public virtual DateTime? EndTime { get; protected set; }
        public virtual int? ExitCode { get; protected set; }

        /// <summary>
        /// A second call overwrites both the end time and the exit code.
        /// </summary>
        public virtual void CloseSession(int exitCode)
        {
            EndTime = DateTime.Now;
            ExitCode = exitCode;
        }
    }
}
