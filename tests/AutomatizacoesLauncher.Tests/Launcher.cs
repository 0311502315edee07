using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using AutomatizacoesLauncher.Forms;
using Npgsql;
using SimpleInjector.Extensions.LifetimeScoping;
using Xunit;

namespace AutomatizacoesLauncher.Tests
{
    /// <summary>
    /// Starts the program's container once and makes the rows, folders and release zips that the tests
    /// use, all named "teste-...", removing them again at the start and the end.
    /// </summary>
    public sealed class Launcher : IDisposable
    {
        public static readonly string Root = Program.RootFolder;
        public static readonly string Releases = Path.Combine(Root, "releases");

        public Launcher()
        {
            Cleanup();
            Assert.True(Bootstrap());
            Publish(20, "1.0.0.0", DateTime.Now, Zip("1.0.0.0", "AutoUpdater.exe"), "AutoUpdater.exe");
        }

        public void Dispose()
        {
            Cleanup();
        }

        public static bool Bootstrap()
        {
            var bootstrap = typeof(Program).GetMethod("Bootstrap", BindingFlags.NonPublic | BindingFlags.Static);
            var started = false;
            AnswerMessageBoxes(() => started = (bool)bootstrap.Invoke(null, null));
            return started;
        }

        static void Cleanup()
        {
            Exec(@"delete from session_app where session_control_id in (select s.id from session_control s join users u on u.id = s.user_id where u.matricula like 'teste-%');
                   delete from session_control where user_id in (select id from users where matricula like 'teste-%');
                   delete from user_gip_local where matricula like 'teste-%';
                   delete from user_gip_externo where matricula like 'teste-%';
                   delete from user_app where user_id in (select id from users where matricula like 'teste-%');
                   delete from users where matricula like 'teste-%';
                   delete from version_control where link like '%teste-%';
                   delete from app where panel like 'teste-%';");
            foreach (var folder in Directory.GetDirectories(Root, "teste-*"))
                Directory.Delete(folder, true);
            foreach (var file in Directory.GetFiles(Root, "AutoUpdater.*").Concat(Directory.GetFiles(Path.GetTempPath(), "teste-*.zip")))
                File.Delete(file);
        }

        public static string NewName()
        {
            return "teste-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>
        /// A user whose password is "senha"
        /// </summary>
        public static int NewUser(string matricula)
        {
            return (int)Scalar("insert into users (matricula, name, password_hash) values (@p0, @p0, encode(sha256(convert_to(@p1, 'UTF8')), 'hex')) returning id", matricula, "senha");
        }

        /// <summary>
        /// A module of the user, with its own folder and Name.exe; its panel is its name
        /// </summary>
        public static (int Id, string Name) NewApp(int userId, bool active = true, bool delete = false)
        {
            var name = NewName();
            var id = (int)Scalar("insert into app (active, delete_app, panel, name, local, process, executable) values (@p0, @p1, @p2, @p2, @p3, @p2, @p4) returning id",
                active, delete, name, name + "/", name + ".exe");
            Exec("insert into user_app (user_id, app_id) values (@p0, @p1)", userId, id);
            return (id, name);
        }

        /// <summary>
        /// A user with one module whose release 1.0.0.0 is published with that date
        /// </summary>
        public static (string Matricula, int User, (int Id, string Name) App) NewUserWithModule(DateTime date)
        {
            var matricula = NewName();
            var user = NewUser(matricula);
            var app = NewApp(user);
            Publish(app.Id, "1.0.0.0", date, Zip("1.0.0.0", app.Name + ".exe"), app.Name + ".exe");
            return (matricula, user, app);
        }

        /// <summary>
        /// A release zip of the stand-in module at that version, holding it as exe; returns its file:// link
        /// </summary>
        public static string Zip(string version, string exe)
        {
            var zip = Path.Combine(Path.GetTempPath(), NewName() + ".zip");
            using (var archive = ZipFile.Open(zip, ZipArchiveMode.Create))
                archive.CreateEntryFromFile(Path.Combine(Releases, version, "Module.exe"), exe);
            return new Uri(zip).AbsoluteUri;
        }

        public static void Publish(int appId, string version, DateTime date, string link, string files)
        {
            Exec("insert into version_control (app_id, version, date, link, files) values (@p0, @p1, @p2, @p3, @p4)", appId, version, date, link, files);
        }

        public static void Exec(string sql, params object[] values)
        {
            Scalar(sql, values);
        }

        public static object Scalar(string sql, params object[] values)
        {
            using (var connection = new NpgsqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["Launcher"].ConnectionString))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                connection.Open();
                for (var i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("p" + i, values[i]);
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// Runs the test in a lifetime scope on a thread of its own, as Program.Main does on its
        /// thread: Application.Exit, which closing the modules calls, ends the message loop of its thread.
        /// </summary>
        public static void InScope(Action test)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                try
                {
                    using (Program.Container.BeginLifetimeScope())
                        test();
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Shows FrmLogin of the current scope and enters the matrícula and password
        /// </summary>
        public static FrmLogin Login(string matricula, string password)
        {
            var login = Program.Container.GetInstance<FrmLogin>();
            login.Show();
            Get<TextBox>(login, "txtMatricula").Text = matricula;
            Get<TextBox>(login, "txtSenha").Text = password;
            Get<Button>(login, "btnEntrar").PerformClick();
            return login;
        }

        /// <summary>
        /// Logs in and waits until the modules screen has updated every module and shown its tiles
        /// </summary>
        public static FrmModules OpenModules(string matricula)
        {
            Login(matricula, "senha");
            var modules = Application.OpenForms.OfType<FrmModules>().Last();
            Pump(() => Get<System.Windows.Forms.Timer>(modules, "timerUpdate").Enabled && !Get<Panel>(modules, "pnLoading").Visible);
            return modules;
        }

        public static Control Tile(FrmModules modules, string panel, string child = "")
        {
            return Get<FlowLayoutPanel>(modules, "flowPanel").Controls.Find(child + panel, true).Single();
        }

        /// <summary>
        /// Runs the message loop until the condition holds, for half a minute at most
        /// </summary>
        public static void Pump(Func<bool> until)
        {
            var end = DateTime.Now.AddSeconds(30);
            while (!until())
            {
                Assert.True(DateTime.Now < end, "Timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Runs the action, closing each message box that it shows; returns their captions
        /// </summary>
        public static List<string> AnswerMessageBoxes(Action action)
        {
            var captions = new List<string>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (var box in Application.OpenForms.OfType<Form>().Where(f => f.Modal).ToList())
                    {
                        captions.Add(box.Text);
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return captions;
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        public static void Call(object target, string method, params object[] args)
        {
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }
    }
}
