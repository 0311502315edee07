/*
 * Logs a user in by matricula and password, writes a new session row, then hides itself and opens
 * the modules screen. When the form is first shown, it checks for a newer launcher and exits if
 * the update check says so. After login, User, Key and SessionControl hold the logged-in user, the
 * session's GUID key and the session itself.
 */
using System;
using System.Windows.Forms;
using AutomatizacoesLauncher.Models;
using DomainModel.Launcher.Acesso;
using DomainModel.Launcher.Session;
using DomainModel.Launcher.VersionModel;
using Persistence.NHibernate.Session;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace AutomatizacoesLauncher.Forms
{
    public partial class FrmLogin : RadForm
    {
        private readonly IUserRepository _userRepository;
        private readonly ISessionControlRepository _sessionControlRepository;
        private readonly IVersionLauncherRepository _versionLauncherRepository;
        private readonly IUnitOfWork _unitOfWork;

        public FrmLogin(IUserRepository userRepository, ISessionControlRepository sessionControlRepository,
            IVersionLauncherRepository versionLauncherRepository, IUnitOfWork unitOfWork)
        {
            InitializeComponent();
            _userRepository = userRepository;
            _sessionControlRepository = sessionControlRepository;
            _versionLauncherRepository = versionLauncherRepository;
            _unitOfWork = unitOfWork;
        }

        /// <summary>
        /// The logged in user
        /// </summary>
        public User User { get; private set; }

        /// <summary>
        /// The session's key, handed to the modules
        /// </summary>
        public string Key { get; private set; }

        public SessionControl SessionControl { get; private set; }

        /// <summary>
        /// When a newer launcher is published, CheckLauncher starts the AutoUpdater and the launcher
        /// exits so that the updater can replace it.
        /// </summary>
        private void FrmLogin_Shown(object sender, EventArgs e)
        {
            // A null result means no launcher version is published, and the update check is
            // skipped.
            var version = _versionLauncherRepository.GetLastVersion();

            if (version != null && VersionCheck.CheckLauncher(version))
                Application.Exit();
        }

        private void btnEntrar_Click(object sender, EventArgs e)
        {
            // The password is only tested for being empty, not blank, so a password of spaces
            // still reaches the hash check; it is never null here, which CheckPassword needs.
            if (string.IsNullOrWhiteSpace(txtMatricula.Text) || string.IsNullOrEmpty(txtSenha.Text))
            {
                RadMessageBox.Show("Informe a matrícula e a senha.", "Aviso");
                return;
            }

            // The matricula is trimmed before the lookup, but the password is used exactly as
            // typed.
            var user = _userRepository.FindByMatricula(txtMatricula.Text.Trim());

            // An unknown matricula and a wrong password get the same message.
            if (user == null || !user.CheckPassword(txtSenha.Text))
            {
                RadMessageBox.Show("Matrícula ou senha inválida.", "Aviso");
                return;
            }

            User = user;
            // The new session gets a fresh GUID key, the machine name and the local start time.
            SessionControl = new SessionControl(user);
            Key = SessionControl.Key;

            try
            {
                _unitOfWork.BeginTransaction();
                _sessionControlRepository.Save(SessionControl);
                _unitOfWork.CommitTransaction();
            }
            catch
            {
                // A failed save is rolled back and swallowed, so login still goes on with a
                // session that has no stored row.
                _unitOfWork.RollbackTransaction();
            }

            // The form is hidden, not closed, so this instance and its User, Key and
            // SessionControl stay in memory.
            Hide();
            new FrmModules().Show();
        }
    }
}
