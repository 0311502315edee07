/*
 * Starts the launcher. It builds a Simple Injector container with the NHibernate session wiring,
 * the launcher repositories and the login form, and verifies it before any form opens. On success
 * the login form runs inside one lifetime scope, so scoped sessions and units of work live as long
 * as that form's message loop; on failure the app exits after a message. Unhandled exceptions end
 * in one handler that shows the innermost error and exits with code -1.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AutomatizacoesLauncher.Forms;
using SimpleInjector;
using SimpleInjector.Extensions.LifetimeScoping;
using Telerik.WinControls;
using System.Configuration;
using System.IO;
using Persistence.NHibernate.Session;
using Persistence.NHibernate.Persistence.Launcher.Repositories;
using Persistence.NHibernate;
using NHibernate;
using Persistence.NHibernate.Session.Impl;

namespace AutomatizacoesLauncher
{
    static class Program
    {
        /// <summary>
        /// Set by Bootstrap; null until it runs.
        /// </summary>
        public static Container Container;

        /// <summary>
        /// Get Root Folder
        /// </summary>
        public static string RootFolder
        {
            get
            {
                // A RootPath key in the app settings overrides the folder and is used as given;
                // the default is the executable's folder with a trailing separator. It is read
                // again on every access.
                return ConfigurationManager.AppSettings.AllKeys.Any(x => x == "RootPath")
                    ? ConfigurationManager.AppSettings["RootPath"]
                    : Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar;
            }
        }

        /// <summary>
        /// Main Entry Point
        /// </summary>
        [STAThread]
        static void Main()
        {
            // ThrowException keeps WinForms from catching UI-thread exceptions itself, so they
            // reach the AppDomain handler below; this must be called before any window is created.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);

            //Attach
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

            //Preaper Form
            Application.EnableVisualStyles();
            // Must also run before the first window is created, otherwise WinForms throws.
            Application.SetCompatibleTextRenderingDefault(false);

            if (Bootstrap())
            {
                // The scope spans the whole Run call, so Scoped instances resolved in it are
                // shared for the login form's lifetime and disposed when it closes.
                using (var scope = Container.BeginLifetimeScope())
                {
                    RadMessageBox.SetThemeName("VisualStudio2012Light");
                    Application.Run(scope.GetInstance<FrmLogin>());
                }
            }
            else
                Application.Exit();
        }

        /// <summary>
        /// Handle exceptions in the App that are not captured
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="exArgs"></param>
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs exArgs)
        {
            var exception = exArgs.ExceptionObject as Exception;

            if (exception != null)
            {
                // Example: a TargetInvocationException wrapping an IOException shows the
                // IOException's message.
                var firstEx = exception.GetFirstException();

                RadMessageBox.Show("Ocorreu um erro: " + firstEx.Message);
            }
            else
            {
                RadMessageBox.Show("Ocorreu um erro com a aplicação e será necessário encerrá-la.");
            }

            // The process ends right after the message, whatever the exception.
            Environment.Exit(-1);
        }

        /// <summary>
        /// Returns the innermost exception
        /// </summary>
        /// <param name="ex"></param>
        /// <returns></returns>
        private static Exception GetFirstException(this Exception ex)
        {
            // Follows InnerException until it is null.
            return ex.InnerException == null ? ex : GetFirstException(ex.InnerException);
        }

        /// <summary>
        /// Bootstrap the Injector
        /// </summary>
        /// <returns></returns>
        static bool Bootstrap()
        {
            try
            {
                Container = new Container();

                // Scoped registrations below need an active lifetime scope, which Main opens
                // before resolving FrmLogin.
                Container.Options.DefaultScopedLifestyle = new LifetimeScopeLifestyle();

                RegisterRepositoriesLauncher();
                // The session factory is built here, so mapping or connection configuration errors
                // land in the catch below.
                Container.RegisterSingleton<ISessionFactory>(new NHibernateConfig().BuildSessionFactory());
                // Each scope opens its own session from the shared factory.
                Container.Register<ISession>(() => Container.GetInstance<ISessionFactory>().OpenSession(), Lifestyle.Scoped);
                Container.Register<IUnitOfWork, UnitOfWork>(Lifestyle.Scoped);
                Container.Register<FrmLogin>(Lifestyle.Scoped);
                // Verify builds every registration once, so wiring errors surface now rather than
                // when a form opens.
                Container.Verify();

                return true;
            }
            catch (Exception e)
            {
                // Any bootstrap failure is shown and turned into false, which Main answers with
                // Application.Exit.
                RadMessageBox.Show("Ocorreu um erro ao inicializar a Aplicação." + Environment.NewLine + "Mensagem:" + e.Message, "Erro");
                return false;
            }
        }

        /// <summary>
        /// Register Repositories Launcher
        /// </summary>
        private static void RegisterRepositoriesLauncher()
        {
            var repositoryType = typeof(UserRepository);

            // Takes exported types in UserRepository's namespace that implement an interface;
            // Single() throws when a type implements more than one, which makes Bootstrap fail.
            var register = repositoryType.Assembly.GetExportedTypes()
                     .Where(type => type.Namespace == repositoryType.Namespace)
                     .Where(type => type.GetInterfaces().Any())
                     .Select(type =>
                         new { Service = type.GetInterfaces().Single(), Implementation = type });

            foreach (var reg in register)
            {
                // Each interface maps to its class as Scoped; by default Simple Injector throws
                // when the same interface is registered twice.
                Container.Register(reg.Service, reg.Implementation, Lifestyle.Scoped);
            }
        }
    }
}
