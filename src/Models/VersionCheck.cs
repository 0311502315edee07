/*
 * Keeps a module's folder under the root folder in line with a published release. CheckApp reads
 * the file version of the module's executable and compares it with the remote version. When they
 * differ, or the folder is new, it downloads the release zip, unpacks it into a version-named
 * folder and copies each listed file over the local copy. When they match, it only checks that
 * each listed file exists and reinstalls if any is missing. Other calls compare the launcher's own
 * file version with a published one and start the updater when it is older. Results reach callers
 * through static fields such as Error and ActualVersion.
 */
using DomainModel.Launcher.Acesso;
using DomainModel.Launcher.VersionModel;
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ApplicationService.GitDownloader;
using Telerik.WinControls;

namespace AutomatizacoesLauncher.Models
{
    public static class VersionCheck
    {
        /// <summary>
        /// Root Folder
        /// </summary>
        readonly static string _rootFolder = Program.RootFolder;

        /// <summary>
        /// Set to true when creating the module folder or its first install throws, or when the
        /// module executable is missing; nothing in this class sets it back to false, so it stays
        /// true across later CheckApp calls.
        /// </summary>
        public static bool Error = false;

        /// <summary>
        /// Result of the last comparison made by CheckApp; true only when the local and remote
        /// versions are exactly equal.
        /// </summary>
        static bool AppUpdated = false;
        static string _path;

        /// <summary>
        /// Version read from the module executable by the last CheckApp that reached this step;
        /// null when that executable does not exist.
        /// </summary>
        public static Version ActualVersion;

        /// <summary>
        /// Update Version File and executables
        /// </summary>
        /// <param name="app"></param>
        /// <param name="lastVersion"></param>
        public static void CheckApp(App app, VersionControl lastVersion)
        {
            // The module folder is app.Local under the root folder, which _rootFolder captured
            // once when this class was first used.
            string path = Path.Combine(_rootFolder, app.Local);
            if (!Directory.Exists(path))
            {
                try
                {
                    Directory.CreateDirectory(path);
                    // A new folder has no local copy to compare, so the release is installed
                    // directly; any exception from creating the folder or from UpdateApp is
                    // swallowed and reported only through Error.
                    UpdateApp(app, lastVersion);
                }
                catch
                {
                    Error = true;
                }
            }
            else
            {
                // Exceptions in this branch are not caught here, so a download, IO or
                // version-parse failure reaches the caller.
                ActualVersion = GetActualVersion(app);
                if (ActualVersion == null)
                {
                    //Check the files in case of the error
                    CheckFilesStructure(app, lastVersion);
                    // CheckFilesStructure may reinstall missing files, but Error is still set
                    // because the executable's version could not be read before that check.
                    Error = true;
                }
                else
                {
                    AppUpdated = CheckAppUpdated(ActualVersion, new Version(lastVersion.Version));

                    if (AppUpdated)
                    {
                        // Versions match, so only the presence of each listed file is checked.
                        CheckFilesStructure(app, lastVersion);
                    }
                    else
                    {
                        UpdateApp(app, lastVersion);
                    }
                }

            }

        }

        /// <summary>
        /// Returns the actual updater version
        /// </summary>
        /// <returns></returns>
        public static Version GetUpdaterVersion()
        {
            if (!File.Exists(Path.Combine(_rootFolder, "AutoUpdater.exe")))
                return null;

            var updateVersionInfo = FileVersionInfo.GetVersionInfo(Path.Combine(_rootFolder, "AutoUpdater.exe"));

            // Version's constructor throws when FileVersion is null or not in a
            // major.minor[.build[.revision]] form.
            return new Version(updateVersionInfo.FileVersion);
        }

        /// <summary>
        /// Verify if the actual launcher is in the last version
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        public static bool CheckLauncher(VersionLauncher version)
        {
            // Null when the launcher executable is missing; the File.Exists check below returns
            // before this value is compared, so that null never reaches CompareTo.
            Version actualVersion = GetLauncherVersion();
            string fileLauncher = Path.Combine(_rootFolder, "AutomatizacoesLauncher.exe");
            string updater = Path.Combine(_rootFolder, "AutoUpdater.exe");

            if (!File.Exists(fileLauncher))
                return false;

            // versao atual
            int isLast = actualVersion.CompareTo(new Version(version.Version));

            if (isLast >= 0)
                return false;

            try
            {
                Process process = new Process
                {
                    StartInfo =
                    {
                        FileName = updater
                    }
                };

                process.Start();
                // Blocks the calling thread, polling every 100 ms, until the updater shows a main
                // window or exits.
                while (process.MainWindowHandle == IntPtr.Zero && !process.HasExited)
                {
                    Thread.Sleep(100);
                }
                // True means the updater process was started, not that the update has finished.
                return true;
            }
            catch (Exception)
            {
                // Failing to start the updater, for example when it is missing, gives false, the
                // same result as no update being needed.
                return false;
            }
        }

        /// <summary>
        /// Returns the actual version of the launcher if it exists
        /// </summary>
        /// <returns></returns>
        public static Version GetLauncherVersion()
        {
            string path = Path.Combine(_rootFolder, "AutomatizacoesLauncher.exe");
            if (!File.Exists(path)) return null;
            var appVersionInfo = FileVersionInfo.GetVersionInfo(path);
            // Throws when the launcher's FileVersion is null or cannot be parsed as a Version.
            return new Version(appVersionInfo.FileVersion);
        }

        #region Helpers

        /// <summary>
        /// Verifications if the process is running
        /// </summary>
        /// <param name="processName"></param>
        /// <returns></returns>
        static bool ProcessRunning(string processName)
        {
            // Names are matched without the .exe extension; the loop returns on its first element,
            // so the result is whether at least one process with that name exists.
            Process[] processes = Process.GetProcessesByName(processName);
            for (int i = 0; i < processes.Length; i++)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Check if the app is running and ask to close it
        /// </summary>
        /// <param name="app"></param>
        /// <returns>false when the user keeps it running</returns>
        static bool CheckProcesses(App app)
        {
            if (!ProcessRunning(app.Process))
            {
                return true;
            }
                
            else
            {
                DialogResult answer = RadMessageBox.Show("Foi encontrada uma nova versão para o módulo: " + app.Name + Environment.NewLine +
                                   "Para atualizar é necessário encerrar a aplicação!" + Environment.NewLine +
                                   "Deseja prosseguir?", "Automatizações Update", MessageBoxButtons.YesNo, RadMessageIcon.Question);


                if (answer == DialogResult.Yes)
                {
                    // On Yes every process with the module's name is killed and awaited; a failure
                    // on one process is ignored so the rest are still handled.
                    foreach (var process in Process.GetProcessesByName(app.Process))
                    {
                        try
                        {
                            process.Kill();
                            process.WaitForExit();
                            process.Close();
                        }
                        catch { }
                    }
                }

                // Returns true on Yes even when a kill failed.
                return answer == DialogResult.Yes;
            }
        }

        /// <summary>
        /// Update files app
        /// </summary>
        /// <param name="app"></param>
        /// <param name="lastVersion"></param>
        private static void UpdateApp(App app, VersionControl lastVersion)
        {
            // Relative paths of the files that make up the release; null stops the update before
            // any prompt or download.
            var files = lastVersion.GetFiles();

            if (files == null)
                return;

            // Files must not be replaced while the module runs; if the user keeps it open, nothing
            // is changed.
            if (!CheckProcesses(app))
                return;

            string version = lastVersion.Version;

            // A relative name, so the zip is written to and deleted from the process's working
            // directory, not from the root folder.
            string tempFile = version + ".zip";

            // The release is unpacked into a folder named after the version under the root, e.g.
            // version "2.0.1" gives <root>\2.0.1.
            string tempFolder = Path.Combine(Program.RootFolder, version);

            // Stops a version string such as "..\x" from placing the extraction folder outside the
            // root.
            if (!IsInsideFolder(Program.RootFolder, tempFolder))
                return;

            if (File.Exists(tempFile))
                File.Delete(tempFile);

            // When the download fails, extraction is skipped but the copy loop still runs; files
            // not found in tempFolder are logged and the local ones are left as they are.
            if (Downloader.DownloadFile(lastVersion.Link, tempFile))
            {
                // Removes an earlier extraction so its files cannot mix with the new ones.
                if (Directory.Exists(tempFolder))
                    Directory.Delete(tempFolder, true);

                Directory.CreateDirectory(tempFolder);
                Downloader.UnzipFile(tempFile, tempFolder);
                File.Delete(tempFile);
            }

            int countFile = 0;

            foreach (var file in files)
            {
                string arquivoAntigoPath = Path.Combine(Program.RootFolder, app.Local, file);
                string arquivoNovoPath = Path.Combine(tempFolder, file);

                // Entries that resolve outside either folder, like "..\..\x", are logged and
                // skipped.
                if (!IsInsideFolder(Path.Combine(Program.RootFolder, app.Local), arquivoAntigoPath) || !IsInsideFolder(tempFolder, arquivoNovoPath))
                {
                    Console.WriteLine("[ARQUIVO]: " + file + "Mensagem: Caminho inválido!");
                    countFile++;
                    continue;
                }

                bool temNovo = File.Exists(arquivoNovoPath);

                if (temNovo)
                {
                    // File.Copy without overwrite throws when the target exists, hence the delete
                    // first; this delete is outside the try, so a locked target throws out of
                    // UpdateApp.
                    if (File.Exists(arquivoAntigoPath))
                        File.Delete(arquivoAntigoPath);

                    try
                    {
                        // Copy failures, such as a missing target subfolder, are logged per file
                        // and the loop continues.
                        File.Copy(arquivoNovoPath, arquivoAntigoPath);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("[ARQUIVO]: " + file + "Mensagem: " + e.Message);
                        countFile++;
                    }
                }
                else
                {
                    Console.WriteLine("[ARQUIVO]: " + file + "Mensagem: Não encontrado!");
                    countFile++;
                }
            }

            // Extracted files are removed whatever the outcome of the copies.
            if (Directory.Exists(tempFolder))
                Directory.Delete(tempFolder, true);
        }

        /// <summary>
        /// Check file structure of the app
        /// </summary>
        /// <param name="app"></param>
        /// <param name="lastVersion"></param>
        static void CheckFilesStructure(App app, VersionControl lastVersion)
        {
            // Becomes true when at least one listed file is missing locally.
            bool update = false;

            var files = lastVersion.GetFiles();

            if (files == null)
                return;

            foreach (var file in files)
            {
                string localFile = Path.Combine(_rootFolder, app.Local, file);

                // Entries resolving outside the module folder are ignored.
                if (!IsInsideFolder(Path.Combine(_rootFolder, app.Local), localFile))
                    continue;

                string dir = Path.GetDirectoryName(localFile);

                if (!Directory.Exists(dir))
                {
                    // Missing subfolders are created even when no update follows, so a later copy
                    // into them has a target directory.
                    Directory.CreateDirectory(dir);
                }

                if (File.Exists(localFile))
                {

                }
                else
                    update = true;
            }

            // A single reinstall covers every missing file; it downloads the whole release and
            // recopies all listed files.
            if (update)
            {
                UpdateApp(app, lastVersion);
            }
        }

        /// <summary>
        /// Check that a path stays inside the given folder
        /// </summary>
        /// <param name="baseFolder"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        private static bool IsInsideFolder(string baseFolder, string path)
        {
            // Makes the base absolute and ends it with exactly one separator, so C:\Root does not
            // match C:\RootOther\a; an empty base means the current directory.
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path);
            // GetFullPath resolves ".." first: with base C:\Root\, "C:\Root\..\Windows\a" becomes
            // C:\Windows\a and fails the prefix test. Case is ignored, as in Windows paths.
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Check the app is updated
        /// </summary>
        /// <param name="actualVersion"></param>
        /// <param name="lastVersion"></param>
        /// <returns></returns>
        static bool CheckAppUpdated(Version actualVersion, Version lastVersion)
        {
            // Only equality counts as up to date; a greater and a smaller local version both give
            // false.
            int check = actualVersion.CompareTo(lastVersion);

            if (check == 0)
            {
                return true;
            }
            else if (check > 0)
            {
                return false;
            }
            else if (check < 0)
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// Returns the actual Version
        /// </summary>
        /// <param name="app"></param>
        /// <returns></returns>
        static Version GetActualVersion(App app)
        {
            // A missing executable yields null, which CheckApp treats as an error case.
            if (!File.Exists(Path.Combine(_rootFolder, app.Local, app.Executable)))
                return null;

            var updateVersionInfo = FileVersionInfo.GetVersionInfo(Path.Combine(_rootFolder, app.Local, app.Executable));

            return new Version(updateVersionInfo.FileVersion);
        }

        #endregion
    }
}
