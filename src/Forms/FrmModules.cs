/*
 * Shows the logged-in user's modules as clickable cards, keeps each installed module up to date,
 * starts the chosen one with the session key, and records when it runs and when it ends. The
 * constructor takes the user, key and session from the login form and syncs the user's local staff
 * record. Once the form is shown, a background thread adds an updater entry, updates or deletes
 * each app, builds the cards and hides the spinner. Clicking a card looks up its app by panel name
 * and starts it on another thread, which saves a session row, hides the form to the tray and
 * watches the process. Closing the form records the close reason on the login session and exits
 * the application.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ApplicationService.Launcher.WinApi;
using AutomatizacoesLauncher.Models;
using AutomatizacoesLauncher.Properties;
using DomainModel.Launcher.Acesso;
using DomainModel.Launcher.Gip;
using DomainModel.Launcher.Session;
using DomainModel.Launcher.VersionModel;
using Persistence.NHibernate.Session;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace AutomatizacoesLauncher.Forms
{
    public partial class FrmModules : RadForm
    {
        private readonly IAppRepository _appRepository;
        private readonly ISessionAppRepository _sessionAppRepository;
        private readonly ISessionControlRepository _sessionControlRepository;
        private readonly IUserGipExternoRepository _userGipExternoRepository;
        private readonly User _user;
        /// <summary>
        /// The app chosen for the next launch. It is set by the click handler or by the single-app
        /// path, and read by ThreadStartApp on another thread.
        /// </summary>
        private App _app;
        private IUserGipLocalRepository _userGipLocalRepository;
        private IVersionControlRepository _versionControlRepository;
        private SessionApp _sessionApp;
        private UserGipExterno _userGipExterno;
        private UserGipLocal _userGipLocal;
        /// <summary>
        /// The session key from the login form; it is appended to each started tool's command line.
        /// </summary>
        private string _key;
        /// <summary>
        /// Only one process and one session row are tracked at a time, and each launch overwrites
        /// them.
        /// </summary>
        private ProcessControl _processControl;
        private readonly SessionControl _sessionControl;
        /// <summary>
        /// One unit of work serves every save in this form, from the UI thread and from worker
        /// threads alike.
        /// </summary>
        private readonly IUnitOfWork _unitOfWork;
        private VersionControl _versionControl;
        private bool _closing;

        /// <summary>
        /// Depends on the login form registered in Program.Container having already produced User,
        /// Key and SessionControl, which are copied here. The staff record lookups and
        /// CheckGipUpdated run before the form is shown, so any database write they make happens
        /// during construction.
        /// </summary>
        public FrmModules()
        {
            InitializeComponent();
            _unitOfWork = Program.Container.GetInstance<IUnitOfWork>();
            _user = Program.Container.GetInstance<FrmLogin>().User;
            _key = Program.Container.GetInstance<FrmLogin>().Key;
            _appRepository = Program.Container.GetInstance<IAppRepository>();
            _sessionAppRepository = Program.Container.GetInstance<ISessionAppRepository>();
            _sessionControl = Program.Container.GetInstance<FrmLogin>().SessionControl;
            _sessionControlRepository = Program.Container.GetInstance<ISessionControlRepository>();
            _versionControlRepository = Program.Container.GetInstance<IVersionControlRepository>();
            _userGipExternoRepository = Program.Container.GetInstance<IUserGipExternoRepository>();
            _userGipExterno = _userGipExternoRepository.FindByMatricula(_user.Matricula);
            _userGipLocalRepository = Program.Container.GetInstance<IUserGipLocalRepository>();
            _userGipLocal = _userGipLocalRepository.GetUserData(_user);
            CheckGipUpdated();
        }

        #region Main

        /// <summary>
        /// Shows the spinner on the UI thread and pumps messages once so it paints. All loading
        /// then moves to a background thread, so the window stays responsive.
        /// </summary>
        private void FrmModules_Shown(object sender, EventArgs e)
        {
            StartLoading("Carregando! Aguarde...");
            Application.DoEvents();
            var th = new Thread(ThreadStart) { IsBackground = true };
            th.Start();
        }

        private void ThreadStart()
        {
            // The updater is added as a pseudo-app so that UpdateApps checks it like any module.
            // Its Id of 20 is what keeps it out of the card list there.
            var app = new App
            {
                Id = 20,
                Active = true,
                Delete = false,
                Panel = "pnAutoUpdater",
                Name = "AutoUpdater",
                Local = "",
                Process = "AutoUpdater",
                Executable = "AutoUpdater.exe",
            };
            _user.Apps.Add(app);

            if (_user.Apps != null)
            {
                // The count is taken after the updater entry is added, so it includes that entry.
                // Example: a user with one module gives 2 and takes the list path below.
                var count = _user.Apps.Count;

                // The designer starts the form at zero opacity. It is made visible only when the
                // single-app path is not taken, because that path launches without showing the
                // list.
                if (count != 1)
                {
                    Invoke(new MethodInvoker(() => Opacity = 100));
                }

                // UpdateApps runs on its own thread, which is joined at once. This thread
                // therefore waits until every update, deletion and card is done before the panels
                // change.
                var thApps = new Thread(UpdateApps);
                thApps.Start();
                thApps.Join();

                if (count == 0)
                {
                    Invoke(new MethodInvoker(() => pnNoModules.Visible = true));
                    Invoke(new MethodInvoker(StopLoading));
                    return;
                }

                // With one entry the list is skipped: the active app is picked and launched
                // directly, and the refresh timer is not started on this path.
                if (count == 1)
                {
                    _app = _user.Apps.SingleOrDefault(x => x.Active);
                    var th = new Thread(ThreadStartApp) { IsBackground = true };
                    th.Start();
                    Invoke(new MethodInvoker(StopLoading));
                    return;
                }
            }
            else
            {
                Invoke(new MethodInvoker(() => pnNoModules.Visible = true));
            }

            // Only the list path starts the 60-second refresh timer. The two-second sleep keeps
            // the spinner up briefly after the cards are added.
            Invoke(new MethodInvoker(timerUpdate.Start));
            Thread.Sleep(2000);
            Invoke(new MethodInvoker(StopLoading));
        }

        /// <summary>
        /// Walks the user's apps in order. Each active one is updated on a thread that is joined at
        /// once, so updates run one after another, and then gets a card unless it is the updater
        /// (Id 20). Inactive apps flagged for deletion have their folder removed, and inactive ones
        /// without the flag are skipped.
        /// </summary>
        private void UpdateApps()
        {
            foreach (var x in _user.Apps)
            {
                if (x.Active)
                {
                    var app = x;
                    var th = new Thread(() => { UpdateApp(app); });
                    th.Start();
                    th.Join();

                    if (x.Id != 20)
                        AppendModule(x);
                }
                else if (x.Delete)
                {
                    DeleteApp(x);
                }
            }
        }

        private void FrmModules_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Application.Exit below raises FormClosing on this form again (under Mono from inside
            // itself, without end): the first reason is the one saved.
            if (_closing) return;
            _closing = true;

            // Maps the WinForms close reason to the stored code: None is 0 through
            // ApplicationExitCall at 6, and any other value is 99. Example: the user clicking the
            // close box gives UserClosing, stored as 3.
            int closeReason = 0;
            switch (e.CloseReason)
            {
                case CloseReason.None:
                    closeReason = 0;
                    break;
                case CloseReason.WindowsShutDown:
                    closeReason = 1;
                    break;
                case CloseReason.MdiFormClosing:
                    closeReason = 2;
                    break;
                case CloseReason.UserClosing:
                    closeReason = 3;
                    break;
                case CloseReason.TaskManagerClosing:
                    closeReason = 4;
                    break;
                case CloseReason.FormOwnerClosing:
                    closeReason = 5;
                    break;
                case CloseReason.ApplicationExitCall:
                    closeReason = 6;
                    break;

                default:
                    closeReason = 99;
                    break;
            }

            // The session is closed before the save. If the transaction fails it is rolled back,
            // and the application still exits.
            _sessionControl.Close(closeReason);

            try
            {
                _unitOfWork.BeginTransaction();
                _sessionControlRepository.Update(_sessionControl);
                _unitOfWork.CommitTransaction();
            }
            catch
            {
                _unitOfWork.RollbackTransaction();
            }

            Application.Exit();
        }

        /// <summary>
        /// Hover handlers sit on every child of a card, so the sender is walked up to the card
        /// itself before recoloring. The card and each label in it change together.
        /// </summary>
        private void panel_MouseEnter(object sender, EventArgs e)
        {
            var control = GetControlParent((Control)sender);
            control.BackColor = Color.FromArgb(79, 155, 170);
            SetLabelsColors(control, Color.WhiteSmoke);
        }

        /// <summary>
        /// Restores the card background. Its labels go back to black, not the grey that labelName
        /// was given when the card was built.
        /// </summary>
        private void panel_MouseLeave(object sender, EventArgs e)
        {
            var control = GetControlParent((Control)sender);
            control.BackColor = Color.WhiteSmoke;
            SetLabelsColors(control, Color.Black);
        }

        /// <summary>
        /// Colors every RadLabel found anywhere under the card, including those inside nested
        /// panels.
        /// </summary>
        private void SetLabelsColors(Control panel, Color color)
        {
            var labels = GetAllLabelsControls(panel);

            foreach (var x in labels)
                x.ForeColor = color;
        }

        /// <summary>
        /// A card's Name is the app's Panel value (set in AppendModule), so it is used to load that
        /// app from the repository. The launch then runs off the UI thread.
        /// </summary>
        private void panel_Click(object sender, EventArgs e)
        {
            StartLoading("Aguarde Iniciando Módulo!");
            var control = GetControlParent((Control)sender);
            _app = _appRepository.FindAppByPanel(control.Name);
            var th = new Thread(ThreadStartApp) { IsBackground = true };
            th.Start();
        }

        /// <summary>
        /// The work is wrapped in Invoke, so this can be called from the UI thread or from a
        /// worker; an empty or null message falls back to a default text. Bringing the loading
        /// panel to the front hides the card list, which sits at nearly the same spot.
        /// </summary>
        private void StartLoading(string message = "")
        {
            Invoke(new MethodInvoker(() =>
                {
                    lblMessage.Visible = false;
                    SetLoadingMessage(!string.IsNullOrEmpty(message)
                        ? message
                        : "Carregando Aguarde...!");
                    radWaitingBar.StartWaiting();
                    pnLoading.BringToFront();
                    pnLoading.Visible = true;
                }
            ));
        }

        /// <summary>
        /// Reverses StartLoading, also through Invoke, because ThreadStartApp calls it from a
        /// worker thread.
        /// </summary>
        private void StopLoading()
        {
            Invoke(new MethodInvoker(() =>
                {
                    lblMessage.Visible = true;
                    pnLoading.Visible = false;
                    radWaitingBar.StopWaiting();
                }
            ));
        }

        private void SetLoadingMessage(string message)
        {
            lblLoadMessage.Text = message;
        }

        /// <summary>
        /// Builds one card for an app on the calling worker thread and adds it to the flow panel
        /// through Invoke. Every inner control gets the hover and click handlers. Each control name
        /// ends with app.Panel, and the card itself is named app.Panel so a click can be matched
        /// back to the app.
        /// </summary>
        private void AppendModule(App app)
        {
            // The version row is looked up by the installed executable's file version. When no
            // file is found, GetAppVersion returns null and that null is passed to the lookup.
            var version = _versionControlRepository.FindVersion(app, GetAppVersion(app));
            var check = false;
            var pictureHead = new PictureBox
            {
                Dock = DockStyle.Left,
                Image = Resources.Automatizacoes_64,
                Location = new Point(0, 0),
                Name = "picture" + app.Panel,
                Size = new Size(78, 74),
                SizeMode = PictureBoxSizeMode.CenterImage,
                TabIndex = 0,
                TabStop = false
            };
            pictureHead.MouseEnter += panel_MouseEnter;
            pictureHead.MouseLeave += panel_MouseLeave;
            pictureHead.Click += panel_Click;
            var labelName = new RadLabel
            {
                AutoSize = false,
                Dock = DockStyle.Top,
                Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0),
                ForeColor = Color.FromArgb(64, 64, 64),
                Location = new Point(0, 0),
                Name = "radLabel" + app.Panel,
                Padding = new Padding(15, 0, 0, 0),
                Size = new Size(314, 27),
                TabIndex = 0,
                Tag = "labelAppName",
                Text = app.Name,
                TextAlignment = ContentAlignment.MiddleLeft
            };
            labelName.MouseEnter += panel_MouseEnter;
            labelName.MouseLeave += panel_MouseLeave;
            labelName.Click += panel_Click;
            var labelVersion = new RadLabel
            {
                AutoSize = false,
                Dock = DockStyle.Fill,
                Font = new Font("Segoe UI", 9.75F),
                Location = new Point(122, 0),
                Name = "radLabelVersion" + app.Panel,
                Size = new Size(192, 21),
                TabIndex = 2,
                Text = GetAppVersion(app),
                TextAlignment = ContentAlignment.MiddleLeft
            };
            labelVersion.MouseEnter += panel_MouseEnter;
            labelVersion.MouseLeave += panel_MouseLeave;
            labelVersion.Click += panel_Click;
            var labelVersionName = new RadLabel
            {
                AutoSize = false,
                Dock = DockStyle.Left,
                Font = new Font("Segoe UI", 9.75F),
                Location = new Point(0, 0),
                Name = "radLabelVersionName" + app.Panel,
                Padding = new Padding(5, 0, 0, 0),
                Size = new Size(122, 21),
                TabIndex = 1,
                Text = "Versão:",
                TextAlignment = ContentAlignment.MiddleCenter
            };
            labelVersionName.MouseEnter += panel_MouseEnter;
            labelVersionName.MouseLeave += panel_MouseLeave;
            labelVersionName.Click += panel_Click;
            var panelVersion = new Panel();
            panelVersion.Controls.Add(labelVersion);
            panelVersion.Controls.Add(labelVersionName);
            panelVersion.Dock = DockStyle.Top;
            panelVersion.Location = new Point(0, 27);
            panelVersion.Name = "pnVersion" + app.Panel;
            panelVersion.Size = new Size(314, 21);
            panelVersion.TabIndex = 1;
            var labelData = new RadLabel
            {
                AutoSize = false,
                Dock = DockStyle.Fill,
                Font = new Font("Segoe UI", 9.75F),
                Location = new Point(122, 0),
                Name = "radLabelData" + app.Panel,
                Size = new Size(192, 21),
                TabIndex = 2,
                TextAlignment = ContentAlignment.MiddleLeft
            };
            // A missing version row makes version null, so reading Date throws. The catch marks
            // the card as unavailable and shows a placeholder date instead.
            try
            {
                labelData.Text = version.Date.ToString();
            }
            catch
            {
                check = true;
                labelData.Text = "00/00/0000";
            }

            labelData.MouseEnter += panel_MouseEnter;
            labelData.MouseLeave += panel_MouseLeave;
            labelData.Click += panel_Click;
            var labelDataName = new RadLabel
            {
                AutoSize = false,
                Dock = DockStyle.Left,
                Font = new Font("Segoe UI", 9.75F),
                Location = new Point(0, 0),
                Name = "radLabelDataName" + app.Panel,
                Padding = new Padding(5, 0, 0, 0),
                Size = new Size(122, 21),
                TabIndex = 1,
                Text = "Data Lançamento:",
                TextAlignment = ContentAlignment.MiddleCenter
            };
            labelDataName.MouseEnter += panel_MouseEnter;
            labelDataName.MouseLeave += panel_MouseLeave;
            labelDataName.Click += panel_Click;
            var panelData = new Panel();
            panelData.Controls.Add(labelData);
            panelData.Controls.Add(labelDataName);
            panelData.Dock = DockStyle.Top;
            panelData.Location = new Point(0, 48);
            panelData.Name = "pnData" + app.Panel;
            panelData.Size = new Size(314, 21);
            panelData.TabIndex = 2;
            var panelInfo = new Panel();
            // Child order matters: WinForms docks the last-added control first. labelName
            // therefore takes the top, then panelVersion below it, then panelData, and reversing
            // these Add calls reorders the rows.
            panelInfo.Controls.Add(panelData);
            panelInfo.Controls.Add(panelVersion);
            panelInfo.Controls.Add(labelName);
            panelInfo.Dock = DockStyle.Fill;
            panelInfo.Location = new Point(78, 0);
            panelInfo.Name = "pnInfo" + app.Panel;
            panelInfo.Size = new Size(314, 74);
            panelInfo.TabIndex = 1;
            var pnPrincipal = new Panel();

            // A card with no version row is shown in red and disabled, so it cannot be clicked to
            // launch.
            if (check)
            {
                pnPrincipal.BackColor = Color.IndianRed;
                pnPrincipal.ForeColor = Color.WhiteSmoke;
                pnPrincipal.Enabled = false;
            }
            else
            {
                pnPrincipal.BackColor = Color.WhiteSmoke;
                pnPrincipal.ForeColor = Color.FromArgb(88, 89, 91);
            }

            pnPrincipal.Controls.Add(panelInfo);
            // pictureHead is added last so that it docks to the left first, and panelInfo then
            // fills the remaining 314 of the 392 pixels.
            pnPrincipal.Controls.Add(pictureHead);
            pnPrincipal.Cursor = Cursors.Hand;
            pnPrincipal.Location = new Point(3, 3);
            pnPrincipal.Name = app.Panel;
            pnPrincipal.Size = new Size(392, 74);
            pnPrincipal.TabIndex = 0;

            Invoke(new MethodInvoker(() => flowPanel.Controls.Add(pnPrincipal)));
        }

        /// <summary>
        /// Recurses only into Panel containers, which include FlowLayoutPanel, and collects
        /// RadLabels. Other controls, such as the picture, are ignored.
        /// </summary>
        private IEnumerable<Control> GetAllLabelsControls(Control container)
        {
            var controlList = new List<Control>();

            foreach (Control c in container.Controls)
            {
                if (c is Panel) controlList.AddRange(GetAllLabelsControls(c));
                if (c is RadLabel) controlList.Add(c);
            }

            return controlList;
        }

        /// <summary>
        /// Returns the ancestor whose own parent is flowPanel, which is the card for any control
        /// inside it. Example: labelVersion goes to panelVersion, then panelInfo, then pnPrincipal,
        /// whose parent is flowPanel, so pnPrincipal is returned.
        /// </summary>
        private Control GetControlParent(Control c)
        {
            if (c.Parent == null) return null;

            for (var parent = c.Parent; parent != null; parent = parent.Parent)
            {
                if (parent.Parent.Name == "flowPanel") return parent;
            }

            return null;
        }

        /// <summary>
        /// Reads the file version of RootFolder/Local/Executable and returns null when the file is
        /// not there. For the updater entry Local is empty, so the path is
        /// RootFolder/AutoUpdater.exe.
        /// </summary>
        private string GetAppVersion(App app)
        {
            if (!File.Exists(Path.Combine(Program.RootFolder, app.Local, app.Executable))) return null;
            var info = FileVersionInfo.GetVersionInfo(Path.Combine(Program.RootFolder, app.Local, app.Executable));
            return info.FileVersion;
        }

        /// <summary>
        /// Hands the app and the newest version row from the repository to VersionCheck.CheckApp.
        /// The timer calls this for every app, active or not, while UpdateApps calls it only for
        /// active ones.
        /// </summary>
        private void UpdateApp(App app)
        {
            VersionCheck.CheckApp(app, _versionControlRepository.GetLastVersion(app));
        }

        /// <summary>
        /// Deletes only the top-level files and then the folder itself. Directory.Delete without
        /// recursion throws if subfolders remain, and any failure is swallowed, leaving what
        /// remains in place.
        /// </summary>
        private void DeleteApp(App app)
        {
            if (!app.Delete) return;
            if (!Directory.Exists(Path.Combine(Program.RootFolder, app.Local))) return;

            try
            {
                foreach (var file in Directory.GetFiles(Path.Combine(Program.RootFolder, app.Local)))
                {
                    File.Delete(file);
                }

                Directory.Delete(Path.Combine(Program.RootFolder, app.Local));
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Copies the external staff record onto the local one field by field and saves only when
        /// something differed. Nothing happens when the external record is missing, and a missing
        /// local record is first created from the user. Some fields move in pairs: CargoResumido
        /// follows Cargo and Dpto follows DptoCod, and each pair is compared only by its first
        /// field.
        /// </summary>
        private void CheckGipUpdated()
        {
            if (_userGipExterno != null)
            {
                var update = false;

                if (_userGipLocal == null)
                {
                    _userGipLocal = new UserGipLocal(_user);
                }

                if (_userGipLocal.Uf != _userGipExterno.Uf)
                {
                    _userGipLocal.Uf = _userGipExterno.Uf;
                    update = true;
                }

                if (_userGipLocal.Name != _userGipExterno.Name)
                {
                    _userGipLocal.Name = _userGipExterno.Name;
                    update = true;
                }

                if (_userGipLocal.Cargo != _userGipExterno.Cargo)
                {
                    _userGipLocal.Cargo = _userGipExterno.Cargo;
                    _userGipLocal.CargoResumido = _userGipExterno.CargoResumido;
                    update = true;
                }

                if (_userGipLocal.DptoCod != _userGipExterno.DptoCod)
                {
                    _userGipLocal.DptoCod = _userGipExterno.DptoCod;
                    _userGipLocal.Dpto = _userGipExterno.Dpto;
                    update = true;
                }

                if (_userGipLocal.DataAdmissao != _userGipExterno.DataAdmissao)
                {
                    _userGipLocal.DataAdmissao = _userGipExterno.DataAdmissao;
                    update = true;
                }

                // The five hierarchy fields are compared as a group, and a difference in any one
                // of them copies all five.
                if (_userGipLocal.Supervisor != _userGipExterno.Supervisor ||
                    _userGipLocal.Coordenador != _userGipExterno.Coordenador ||
                    _userGipLocal.GerenteN2 != _userGipExterno.GerenteN2 ||
                    _userGipLocal.GerenteN1 != _userGipExterno.GerenteN1 ||
                    _userGipLocal.GerenteExec != _userGipExterno.GerenteExec)
                {
                    _userGipLocal.Supervisor = _userGipExterno.Supervisor;
                    _userGipLocal.Coordenador = _userGipExterno.Coordenador;
                    _userGipLocal.GerenteN2 = _userGipExterno.GerenteN2;
                    _userGipLocal.GerenteN1 = _userGipExterno.GerenteN1;
                    _userGipLocal.GerenteExec = _userGipExterno.GerenteExec;
                    update = true;
                }

                if (_userGipLocal.Local != _userGipExterno.Local)
                {
                    _userGipLocal.Local = _userGipExterno.Local;
                    update = true;
                }

                if (_userGipLocal.StatusGip != _userGipExterno.StatusGip)
                {
                    _userGipLocal.StatusGip = _userGipExterno.StatusGip;
                    update = true;
                }

                // A failed save is rolled back and ignored, so the form still opens.
                if (update)
                {
                    try
                    {
                        _unitOfWork.BeginTransaction();
                        _userGipLocalRepository.Save(_userGipLocal);
                        _unitOfWork.CommitTransaction();
                    }
                    catch
                    {
                        _unitOfWork.RollbackTransaction();
                    }
                }
            }
        }

        #endregion

        #region Start App

        /// <summary>
        /// Runs on its own background thread after a launch. Once StartWatch returns, the session
        /// row is closed with the process exit code and updated.
        /// </summary>
        private void ThreadWatchApp()
        {
            _processControl.StartWatch();
            _sessionApp.CloseSession(_processControl.ExitCode);

            try
            {
                _unitOfWork.BeginTransaction();
                _sessionAppRepository.Update(_sessionApp);
                _unitOfWork.CommitTransaction();
            }
            catch
            {
                _unitOfWork.RollbackTransaction();
            }

            // With a single entry in the app list, the launcher exits when the tool ends.
            // Otherwise the hidden form comes back from the tray to the taskbar.
            if (_user.Apps.Count == 1)
            {
                Application.Exit();
                return;
            }

            Invoke(new MethodInvoker(delegate
                {
                    notifyIcon.Visible = false;
                    ShowInTaskbar = true;
                    Show();
                    Activate();
                }
            ));
        }

        /// <summary>
        /// Launches _app, and does nothing when no app was found (no matching panel, or no active
        /// app on the single-app path).
        /// </summary>
        private void ThreadStartApp()
        {
            if (_app == null) return;
            _processControl = new ProcessControl(_app, Program.RootFolder);
            // Uses the same installed-version lookup as AppendModule. The result both picks the
            // argument format below and is stored on the session row.
            _versionControl = _versionControlRepository.FindVersion(_app, GetAppVersion(_app));

            // Tools whose launch version is dated before 2018-07-23 take the session key as
            // "--data:<key>"; later ones take "/data:<key>". The date comes from the version row
            // of the installed executable, so the installed file, not the newest release, picks
            // the format. An installed build with no version row takes the later format.
            if (_versionControl != null && _versionControl.Date < new DateTime(2018, 7, 23))
                _processControl.StartProcess("--data:" + _key);
            else
                _processControl.StartProcess("/data:" + _key);

            // The spinner stops whether or not the process started; the outcome is handled below.
            StopLoading();

            if (_processControl == null)
            {
                return;
            }

            // On success a session row is saved, the form is hidden to the tray, and a watcher
            // thread waits for the tool to end. If the save fails it is rolled back, and the
            // launch still proceeds.
            if (_processControl.Running)
            {
                _sessionApp = new SessionApp(_sessionControl, _app, _versionControl);

                try
                {
                    _unitOfWork.BeginTransaction();
                    _sessionAppRepository.Save(_sessionApp);
                    _unitOfWork.CommitTransaction();
                }
                catch
                {
                    _unitOfWork.RollbackTransaction();
                }

                Invoke(new MethodInvoker(() =>
                    {
                        ShowInTaskbar = false;
                        Hide();
                        notifyIcon.Visible = true;
                    }
                ));

                var th = new Thread(ThreadWatchApp) { IsBackground = true };
                th.Start();
            }
            else
            {
                // On failure the process control's error message is shown and the form stays
                // visible.
                Invoke(new MethodInvoker(() =>
                    {
                        ShowInTaskbar = true;
                        RadMessageBox.Show(_processControl.ErrorMsg, "Aviso");
                    }
                ));
            }
        }

        /// <summary>
        /// Fires every 60 seconds on the UI thread once the list path has started the timer. Every
        /// app, including the updater and inactive ones, is checked in turn, so the UI waits until
        /// all checks finish.
        /// </summary>
        private void timerUpdate_Tick(object sender, EventArgs e)
        {
            if (_user.Apps == null) return;

            if (_user.Apps.Count > 0)
            {
                foreach (var x in _user.Apps)
                {
                    UpdateApp(x);
                }
            }
        }

        #endregion
    }
}
