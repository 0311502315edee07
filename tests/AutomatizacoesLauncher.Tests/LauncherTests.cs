/*
 * Integration tests that share one Launcher instance, which bootstraps the container and clears
 * every "teste-" row, folder and zip. Each test builds its own users, modules and releases with
 * those helpers. It drives the forms inside InScope, on an STA thread with its own lifetime scope,
 * then checks database rows and the files under Root. A few tests change rows or files that others
 * also read: the launcher version row, the AutoUpdater's releases (app 20) and AutoUpdater.log.
 * Those tests undo the changes in finally blocks, because the order in which the tests run is not
 * fixed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ApplicationService.Launcher.WinApi;
using AutomatizacoesLauncher.Forms;
using AutomatizacoesLauncher.Models;
using DomainModel.Launcher.Acesso;
using DomainModel.Launcher.VersionModel;
using Xunit;
using static AutomatizacoesLauncher.Tests.Launcher;

namespace AutomatizacoesLauncher.Tests
{
    public class LauncherTests : IClassFixture<Launcher>
    {
        [Fact]
        public void Start_VerifiesTheContainerAgainstTheDatabase_AndResolvesTheLoginInAScope()
        {
            // Launcher's constructor has already bootstrapped once, so this also checks that a
            // second bootstrap still succeeds.
            Assert.True(Bootstrap());

            // Both resolutions fall in the same lifetime scope, so Assert.Same holds only if
            // FrmLogin is one instance per scope.
            InScope(() => Assert.Same(Program.Container.GetInstance<FrmLogin>(), Program.Container.GetInstance<FrmLogin>()));
        }

        [Fact]
        public void Login_WrongPasswordSavesNoSession_RightPasswordSavesItAndOpensTheModules()
        {
            var (matricula, user, _) = NewUserWithModule(DateTime.Now);
            // count(*) comes back from PostgreSQL as bigint, so the asserts below compare with
            // long values such as 0L and 1L.
            const string sessions = "select count(*) from session_control where user_id = @p0";

            InScope(() =>
            {
                Assert.Equal(new[] { "Aviso" }, AnswerMessageBoxes(() => Login(matricula, "errada")));
                Assert.Equal(0L, Scalar(sessions, user));

                var modules = OpenModules(matricula);
                // The scope still holds the FrmLogin that Login showed, so its Key can be compared
                // with the saved session key.
                var login = Program.Container.GetInstance<FrmLogin>();
                Assert.Equal(1L, Scalar(sessions, user));
                Assert.Equal(login.Key, Scalar("select key from session_control where user_id = @p0", user));
                Assert.False(login.Visible);
                modules.Close();
            });
        }

        [Fact]
        public void LauncherCheck_SameVersionKeepsTheLogin_NewerVersionStartsTheAutoUpdaterAndExits()
        {
            // Root is joined without a separator, so it must end in one. The copied module logs
            // its arguments to AutoUpdater.log, and that file shows whether the AutoUpdater was
            // started.
            File.Copy(Path.Combine(Releases, "1.0.0.0", "Module.exe"), Root + "AutoUpdater.exe", true);
            var id = Scalar("insert into version_launcher (version, date) values ('1.0.0.0', @p0) returning id", DateTime.Now.AddDays(1));

            try
            {
                // The order matters: the log made in the newer pass is not deleted in between, so
                // running that pass first would fail the other.
                foreach (var newer in new[] { false, true })
                {
                    if (newer) Exec("update version_launcher set version = '1.0.0.1' where id = @p0", id);

                    InScope(() =>
                    {
                        var login = Program.Container.GetInstance<FrmLogin>();
                        var shown = false;
                        login.Shown += (sender, e) => shown = true;
                        login.Show();
                        // Shown is awaited through Pump, so the asserts run only after the message
                        // loop has processed the showing.
                        Pump(() => shown);

                        Assert.Equal(newer, File.Exists(Root + "AutoUpdater.log"));
                        Assert.Equal(!newer, login.Visible);
                        login.Close();
                    });
                }
            }
            finally
            {
                // Launcher's cleanup never deletes from version_launcher, so the row is removed
                // here.
                Exec("delete from version_launcher where id = @p0", id);
            }
        }

        [Fact]
        public void Modules_InstallsAPublishedModule_ShowsAnUnknownBuildRed_RemovesADeletedModule()
        {
            // A fixed date is used because the tile's label is compared with date.ToString(),
            // which follows the current culture.
            var date = new DateTime(2019, 5, 6, 7, 8, 9);
            var (matricula, user, published) = NewUserWithModule(date);

            // Build 2.0.0.0 is installed, only 1.0.0.0 is published, and its zip cannot be downloaded
            var unknown = NewApp(user);
            var unknownExe = Path.Combine(Root, unknown.Name, unknown.Name + ".exe");
            Directory.CreateDirectory(Path.GetDirectoryName(unknownExe));
            File.Copy(Path.Combine(Releases, "2.0.0.0", "Module.exe"), unknownExe);
            Publish(unknown.Id, "1.0.0.0", date, new Uri(Path.Combine(Path.GetTempPath(), NewName() + ".zip")).AbsoluteUri, unknown.Name + ".exe");

            var deleted = NewApp(user, active: false, delete: true);
            Directory.CreateDirectory(Path.Combine(Root, deleted.Name));
            // An empty file is enough here; the module's folder must be gone once the modules
            // screen has loaded.
            File.WriteAllText(Path.Combine(Root, deleted.Name, deleted.Name + ".exe"), "");

            InScope(() =>
            {
                var modules = OpenModules(matricula);

                Assert.Equal("1.0.0.0", FileVersionInfo.GetVersionInfo(Path.Combine(Root, published.Name, published.Name + ".exe")).FileVersion);
                Assert.True(Tile(modules, published.Name).Enabled);
                Assert.Equal("1.0.0.0", Tile(modules, published.Name, "radLabelVersion").Text);
                Assert.Equal(date.ToString(), Tile(modules, published.Name, "radLabelData").Text);

                Assert.Equal("2.0.0.0", FileVersionInfo.GetVersionInfo(unknownExe).FileVersion);
                Assert.False(Tile(modules, unknown.Name).Enabled);
                Assert.Equal("00/00/0000", Tile(modules, unknown.Name, "radLabelData").Text);

                Assert.False(Directory.Exists(Path.Combine(Root, deleted.Name)));
                modules.Close();
            });

            // A first install whose release is no zip sets Error
            var broken = Path.Combine(Path.GetTempPath(), NewName() + ".zip");
            File.WriteAllText(broken, "");
            // Error is static, so it is reset first; otherwise a value left by other code could
            // make the assert pass.
            VersionCheck.Error = false;
            // Fresh Local and Process names mean no folder or process exists yet, which makes this
            // a first install.
            VersionCheck.CheckApp(new App { Local = NewName() + "/", Process = NewName(), Executable = "Quebrado.exe" },
                                  new VersionControl { Version = "1.0.0.0", Link = new Uri(broken).AbsoluteUri, Files = "Quebrado.exe" });
            Assert.True(VersionCheck.Error);
        }

        [Fact]
        public void Update_ANewerReleaseReplacesTheInstalledModuleOnTheNextCheck()
        {
            var (matricula, user, app) = NewUserWithModule(DateTime.Now.AddDays(-1));
            var exe = Path.Combine(Root, app.Name, app.Name + ".exe");

            InScope(() =>
            {
                var modules = OpenModules(matricula);
                Assert.Equal("1.0.0.0", FileVersionInfo.GetVersionInfo(exe).FileVersion);

                // The release is published after the screen has loaded, so only the direct call to
                // timerUpdate_Tick can apply it.
                Publish(app.Id, "2.0.0.0", DateTime.Now, Zip("2.0.0.0", app.Name + ".exe"), app.Name + ".exe");

                // While a process of the module runs, the user is asked to close it; without a yes it is not updated
                var running = Path.Combine(Root, app.Name, app.Name);
                // The copy takes the module's Process name, which NewApp set to the app name, so
                // the running process looks like the module.
                File.Copy("/bin/sleep", running);
                using (var process = Process.Start(running, "60"))
                {
                    Assert.Equal(new[] { "Automatizações Update" }, AnswerMessageBoxes(() => Call(modules, "timerUpdate_Tick", modules, EventArgs.Empty)));
                    Assert.Equal("1.0.0.0", FileVersionInfo.GetVersionInfo(exe).FileVersion);
                    process.Kill();
                    // Waiting for the exit ensures the next tick finds no running process and asks
                    // nothing.
                    process.WaitForExit();
                }

                Call(modules, "timerUpdate_Tick", modules, EventArgs.Empty);

                Assert.Equal("2.0.0.0", FileVersionInfo.GetVersionInfo(exe).FileVersion);
                modules.Close();
            });
        }

        [Fact]
        public void Gip_ADifferentExternalRecordIsCopiedAndSaved_AnEqualOneSavesNothing()
        {
            var (matricula, user, _) = NewUserWithModule(DateTime.Now);
            Exec(@"insert into user_gip_externo (matricula, uf, name, cargo, cargo_resumido, dpto_cod, dpto, data_admissao, supervisor, gerente_exec, local, status_gip)
                   values (@p0, 'SP', 'Maria', 'Analista de Sistemas', 'Analista', '42', 'TI', @p1, 'Ana', 'Rui', 'Sede', 'Ativo')", matricula, new DateTime(2015, 3, 2));
            // concat_ws joins every local field with "|" into one string. The timestamp renders as
            // "2015-03-02 00:00:00".
            const string local = "select concat_ws('|', uf, name, cargo, cargo_resumido, dpto_cod, dpto, data_admissao, supervisor, gerente_exec, local, status_gip) from user_gip_local where user_id = @p0";

            // The second expectation keeps "Outro", which shows that the second opening wrote
            // nothing to the local row.
            foreach (var expected in new[] { "SP|Maria|Analista de Sistemas|Analista|42|TI|2015-03-02 00:00:00|Ana|Rui|Sede|Ativo",
                                             "SP|Maria|Analista de Sistemas|Outro|42|TI|2015-03-02 00:00:00|Ana|Rui|Sede|Ativo" })
            {
                // Each pass opens the screen in a fresh scope, so the external record is read
                // again on each login.
                InScope(() => OpenModules(matricula).Close());

                Assert.Equal(expected, Scalar(local, user));
                // Only Cargo is compared, so this leaves the record equal to the external one
                Exec("update user_gip_local set cargo_resumido = 'Outro' where user_id = @p0", user);
            }
        }

        [Fact]
        public void StartModule_TheTileStartsItWithTheSessionKey_AndItsRunIsSavedWithTheExitCode()
        {
            var matricula = NewName();
            var user = NewUser(matricula);
            // Each module expects its own prefix before the session key in its single argument.
            var apps = new[] { (App: NewApp(user), Date: new DateTime(2018, 7, 23), Argument: "/data:"),
                               (App: NewApp(user), Date: new DateTime(2018, 7, 22), Argument: "--data:") };
            foreach (var x in apps)
                Publish(x.App.Id, "1.0.0.0", x.Date, Zip("1.0.0.0", x.App.Name + ".exe"), x.App.Name + ".exe");

            InScope(() =>
            {
                var modules = OpenModules(matricula);
                var key = Program.Container.GetInstance<FrmLogin>().Key;

                foreach (var x in apps)
                {
                    const string run = "select count(*) from session_app where app_id = @p0 and end_time is not null and exit_code = 0";
                    // The tile's radLabel is passed as the sender, as a real click on the tile
                    // would.
                    Call(modules, "panel_Click", Tile(modules, x.App.Name, "radLabel"), EventArgs.Empty);
                    // Waits until the run is saved with exit code 0, which the module returns, and
                    // the modules screen is visible again.
                    Pump(() => (long)Scalar(run, x.App.Id) == 1 && modules.Visible);
                    // The module appends its arguments plus a newline to Name.log, and Trim
                    // removes that newline.
                    Assert.Equal(x.Argument + key, File.ReadAllText(Path.Combine(Root, x.App.Name, x.App.Name + ".log")).Trim());
                }
                modules.Close();
            });

            // A user with no modules of their own has the AutoUpdater started at once, here at a build
            // that has no release row, as its newest release cannot be downloaded; when it ends, the
            // launcher exits
            var single = NewName();
            var singleUser = NewUser(single);
            File.Copy(Path.Combine(Releases, "2.0.0.0", "Module.exe"), Root + "AutoUpdater.exe", true);
            Publish(20, "3.0.0.0", DateTime.Now.AddDays(1), new Uri(Path.Combine(Path.GetTempPath(), NewName() + ".zip")).AbsoluteUri, "AutoUpdater.exe");
            try
            {
                InScope(() =>
                {
                    Login(single, "senha");
                    var modules = Application.OpenForms.OfType<FrmModules>().Last();
                    // The screen is disposed when the launcher exits after the AutoUpdater ends.
                    Pump(() => modules.IsDisposed);
                    Assert.Equal("/data:" + Program.Container.GetInstance<FrmLogin>().Key, File.ReadAllText(Root + "AutoUpdater.log").Trim());
                });
                // exit_code is an integer column, so it is compared with int 0, not long.
                Assert.Equal(0, Scalar("select exit_code from session_app where app_id = 20 and session_control_id in (select id from session_control where user_id = @p0)", singleUser));
            }
            finally
            {
                Exec("delete from version_control where app_id = 20 and version = '3.0.0.0'");
                File.Delete(Root + "AutoUpdater.log");
            }
        }

        [Fact]
        public void Close_ClosingTheModulesSavesTheCloseReasonOnTheSession()
        {
            var (matricula, user, _) = NewUserWithModule(DateTime.Now);

            InScope(() => OpenModules(matricula).Close());

            // close_reason is an integer column, so it is compared with int 3; only the session
            // whose end_time was set counts.
            Assert.Equal(3, Scalar("select close_reason from session_control where user_id = @p0 and end_time is not null", user));
        }

        [Fact]
        public void ProcessControl_AMissingExecutableDoesNotRunAndSaysWhy()
        {
            // A fresh Local folder ensures that Root/<name>/Ausente.exe does not exist.
            var control = new ProcessControl(new App { Name = "Ausente", Local = NewName() + "/", Executable = "Ausente.exe" }, Root);
            control.StartProcess("/data:x");

            Assert.False(control.Running);
            // The message must name the executable that was not found.
            Assert.Contains("Ausente.exe", control.ErrorMsg);
        }
    }
}
