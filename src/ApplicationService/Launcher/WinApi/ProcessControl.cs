using System;
using System.Diagnostics;
using System.IO;
using DomainModel.Launcher.Acesso;

namespace ApplicationService.Launcher.WinApi
{
    /// <summary>
    /// Starts a module's executable from its folder and waits for it to end
    /// </summary>
    public class ProcessControl
    {
        private readonly App _app;
        private readonly string _rootFolder;
        private Process _process;

        public ProcessControl(App app, string rootFolder)
        {
            _app = app;
            _rootFolder = rootFolder;
        }

        /// <summary>
        /// True once the process has started
        /// </summary>
        public bool Running { get; private set; }

        /// <summary>
        /// Why the process did not start
        /// </summary>
        public string ErrorMsg { get; private set; }

        public int ExitCode { get; private set; }

        public void StartProcess(string arguments)
        {
            var executable = Path.Combine(_rootFolder, _app.Local, _app.Executable);

            if (!File.Exists(executable))
            {
                ErrorMsg = "O executável do módulo " + _app.Name + " não foi encontrado: " + executable;
                return;
            }

            try
            {
                _process = Process.Start(new ProcessStartInfo(executable, arguments)
                {
                    UseShellExecute = false,
                    WorkingDirectory = Path.GetDirectoryName(executable)
                });
                Running = _process != null;
            }
            catch (Exception e)
            {
                ErrorMsg = "Não foi possível iniciar o módulo " + _app.Name + ": " + e.Message;
            }
        }

        /// <summary>
        /// Blocks until the process ends, then holds its exit code
        /// </summary>
        public void StartWatch()
        {
            _process.WaitForExit();
            ExitCode = _process.ExitCode;
        }
    }
}
