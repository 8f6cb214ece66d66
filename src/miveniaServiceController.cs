namespace zenteVex
{
    #region Using Directives

    using System;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;

    using com.mivenia.framework.common;

    #endregion

    /// <summary>
    /// The mivenia service controller.
    /// </summary>
    public class miveniaServiceController
    {
        #region Constants

        /// <summary>
        /// The registry path mivenia services.
        /// </summary>
        private const string RegistryPathMiveniaServices = "SYSTEM\\CurrentControlSet\\Services\\";

        /// <summary>
        /// The const service not exists en.
        /// </summary>
        private const string ConstServiceNotExistsEN = "The specified service does not exist as an installed service";

        /// <summary>
        /// The const service not exists de.
        /// </summary>
        private const string ConstServiceNotExistsDE = "Der angegebene Dienst ist kein installierter Dienst";

        #endregion

        #region Fields

        /// <summary>
        /// The _service name.
        /// </summary>
        private readonly string _serviceName;

        /// <summary>
        /// The _service exefile.
        /// </summary>
        private readonly string _serviceExefile;

        /// <summary>
        /// The _service config file path.
        /// </summary>
        private string _serviceConfigFilePath;

        /// <summary>
        /// The _service process name.
        /// </summary>
        private readonly string _serviceProcessName;

        /// <summary>
        /// The _install service basefolder.
        /// </summary>
        private string _installServiceBasefolder;

        /// <summary>
        /// The _controller.
        /// </summary>
        private readonly System.ServiceProcess.ServiceController _controller;

        /// <summary>
        /// The _ampel.
        /// </summary>
        private readonly PictureBox _ampel;

        /// <summary>
        /// The _btn install.
        /// </summary>
        private readonly Button _btnInstall;

        /// <summary>
        /// The _btn configure.
        /// </summary>
        private readonly Button _btnConfigure;

        /// <summary>
        /// The _btn start stop.
        /// </summary>
        private readonly Button _btnStartStop;

        /// <summary>
        /// The _label logging.
        /// </summary>
        private readonly Label _labelLogging;

        /// <summary>
        /// The _check running process.
        /// </summary>
        private readonly Timer _checkRunningProcess;

        /// <summary>
        /// The _dialog.
        /// </summary>
        private readonly ManagerDialog _dialog;

        #endregion

        #region Events

        /// <summary>
        /// The state changed event.
        /// </summary>
        /// <param name="installPath">
        /// The install path.
        /// </param>
        public delegate void StateChangedEvent(string installPath);

        /// <summary>
        /// The state changed.
        /// </summary>
        public event StateChangedEvent StateChanged;

        /// <summary>
        /// The tooltips changed event.
        /// </summary>
        public delegate void TooltipsChangedEvent();

        /// <summary>
        /// The tooltips changed.
        /// </summary>
        public event TooltipsChangedEvent TooltipsChanged;

        /// <summary>
        /// The on state changed.
        /// </summary>
        /// <param name="installPath">
        /// The install path.
        /// </param>
        private void OnStateChanged(string installPath)
        {
            // Handlers receive the folder last chosen for installation. It stays null until a
            // folder is picked or the property is set.
            if (this.StateChanged != null)
            {
                this.StateChanged(installPath);
            }
        }

        /// <summary>
        /// The on tooltips changed.
        /// </summary>
        private void OnTooltipsChanged()
        {
            if (this.TooltipsChanged != null)
            {
                this.TooltipsChanged();
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets a value indicating whether is installed.
        /// </summary>
        public bool IsInstalled { get; private set; }

        /// <summary>
        /// Gets a value indicating whether is running.
        /// </summary>
        public bool IsRunning
        {
            // Any failure reading the status, such as for a service that is not installed, reads
            // as not running.
            get
            {
                try
                {
                    return this._controller.Status == System.ServiceProcess.ServiceControllerStatus.Running;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Gets the start stop button.
        /// </summary>
        public Button StartStopButton
        {
            get
            {
                return this._btnStartStop;
            }
        }

        /// <summary>
        /// Gets the configure button.
        /// </summary>
        public Button ConfigureButton
        {
            get
            {
                return this._btnConfigure;
            }
        }

        /// <summary>
        /// Gets the install button.
        /// </summary>
        public Button InstallButton
        {
            get
            {
                return this._btnInstall;
            }
        }

        /// <summary>
        /// Gets or sets the install service basefolder.
        /// </summary>
        public string InstallServiceBasefolder
        {
            get
            {
                return this._installServiceBasefolder;
            }

            set
            {
                this._installServiceBasefolder = value;
            }
        }

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="miveniaServiceController"/> class.
        /// </summary>
        /// <param name="serviceName">
        /// The service name.
        /// </param>
        /// <param name="serviceExefile">
        /// The service exefile.
        /// </param>
        /// <param name="ampel">
        /// The ampel.
        /// </param>
        /// <param name="btnInstall">
        /// The button install.
        /// </param>
        /// <param name="btnConfigure">
        /// The button configure.
        /// </param>
        /// <param name="btnStartStop">
        /// The button start stop.
        /// </param>
        /// <param name="lblLogging">
        /// The label logging.
        /// </param>
        /// <param name="dialog">
        /// The dialog.
        /// </param>
        public miveniaServiceController(
            string serviceName, 
            string serviceExefile,
            PictureBox ampel, 
            Button btnInstall, 
            Button btnConfigure, 
            Button btnStartStop, 
            Label lblLogging, 
            ManagerDialog dialog)
        {
            // Starts as true so the first UpdateAmpel and EnableCommandButtons query the service.
            // A failed query calls Disable, which sets it to false.
            this.IsInstalled = true;

            this._dialog = dialog;

            this._serviceName = serviceName;
            this._serviceExefile = serviceExefile;
            // The config path depends only on the service name's registry ImagePath, so it is read
            // before the controls are wired.
            this.GetConfigFileName();

            // Process names carry no extension, e.g. "svc.exe" becomes "svc", as
            // GetProcessesByName expects.
            this._serviceProcessName = Path.GetFileNameWithoutExtension(_serviceExefile);

            this._ampel = ampel;
            this._btnInstall = btnInstall;
            this._btnConfigure = btnConfigure;
            this._btnStartStop = btnStartStop;
            this._labelLogging = lblLogging;

            // A Windows Forms timer ticks on the UI thread, so UpdateAmpel may touch the controls
            // directly. It polls once per second.
            this._checkRunningProcess = new Timer { Interval = 1000, Enabled = false };
            this._checkRunningProcess.Tick += this.checkRunningProcess;

            this._btnInstall.Click += this.installService;
            this._btnConfigure.Click += this.configureService;
            this._btnStartStop.Click += this.startStopService;

            this._controller = new System.ServiceProcess.ServiceController { ServiceName = this._serviceName };

            // Order matters: UpdateAmpel may call Disable, and EnableCommandButtons then returns
            // early because IsInstalled is false.
            this.UpdateAmpel();
            this.EnableCommandButtons();
            this._checkRunningProcess.Enabled = true;
        }

        #endregion

        #region Methods

        /// <summary>
        /// The get config file name.
        /// </summary>
        private void GetConfigFileName()
        {
            // Quotes are stripped from the ImagePath, e.g. "C:\dir\svc.exe" in quotes becomes
            // C:\dir\svc.exe. A trailing backslash is trimmed only when quotes were present. An
            // ImagePath with arguments after the exe fails File.Exists and yields no config path.
            var startpath = RegistryAccessor.HKLMReadString(RegistryPathMiveniaServices + this._serviceName, "ImagePath");

            if (startpath.Contains("\""))
            {
                startpath = startpath.Replace("\"", "");

                if (startpath.EndsWith("\\"))
                {
                    startpath = startpath.Substring(0, startpath.Length - 1);
                }
            }

            if (File.Exists(startpath))
            {
                if (File.Exists(startpath + ".config"))
                {
                    // The config file is the exe path plus ".config", e.g. svc.exe.config.
                    this._serviceConfigFilePath = startpath + ".config";
                    return;
                }

                // An empty string means no editable config; EnableCommandButtons keeps Configure
                // disabled for it.
                this._serviceConfigFilePath = string.Empty;
                return;
            }

            this._serviceConfigFilePath = string.Empty;
        }

        /// <summary>
        /// The _check running process_ tick.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void checkRunningProcess(object sender, EventArgs e)
        {
            // Update Ampel
            this.UpdateAmpel();
        }

        /// <summary>
        /// The disable.
        /// </summary>
        private void Disable()
        {
            // Ändern Buttons

            this._btnConfigure.Enabled = false;
            this._btnStartStop.Enabled = false;

            // Detaching the handlers means the buttons do nothing even if enabled elsewhere.
            // Install stays as the only action.
            this._btnConfigure.Click -= this.configureService;
            this._btnStartStop.Click -= this.startStopService;

            // A missing service is not polled again until Enable reattaches the handler.
            this._checkRunningProcess.Tick -= this.checkRunningProcess;

            this._btnInstall.Visible = true;

            this._checkRunningProcess.Enabled = false;

            // While false, Start, Stop and EnableCommandButtons do nothing, and installService is
            // allowed to run.
            this.IsInstalled = false;

            this.OnStateChanged(this._installServiceBasefolder);
        }

        /// <summary>
        /// The enable.
        /// </summary>
        private void Enable()
        {
            // Ändern Buttons

            this._btnConfigure.Enabled = true;
            this._btnStartStop.Enabled = true;

            // Removing before adding keeps exactly one subscription. The constructor already
            // attached these handlers, and a second one would act twice per click.
            this._btnConfigure.Click -= this.configureService;
            this._btnConfigure.Click += this.configureService;

            this._btnStartStop.Click -= this.startStopService;
            this._btnStartStop.Click += this.startStopService;

            // Same single-subscription rule for the timer, so one tick triggers only one update.
            this._checkRunningProcess.Tick -= this.checkRunningProcess;
            this._checkRunningProcess.Tick += this.checkRunningProcess;

            this._btnInstall.Visible = false;

            this._checkRunningProcess.Enabled = true;

            this.IsInstalled = true;

            this.OnStateChanged(this._installServiceBasefolder);
        }

        /// <summary>
        /// The show running.
        /// </summary>
        /// <param name="ampel">
        /// The ampel.
        /// </param>
        /// <param name="isRunning">
        /// The is running.
        /// </param>
        public void ShowRunning(PictureBox ampel, bool isRunning)
        {
            // Acts only while installed and running, and only for this controller's own picture
            // box. Here a true isRunning shows the red image and false shows the green one.
            if (this.IsInstalled)
            {
                if (this._controller.Status != System.ServiceProcess.ServiceControllerStatus.Running)
                {
                    return;
                }

                if (ampel != _ampel)
                {
                    return;
                }

                this._ampel.Image = isRunning
                          ? Properties.Resources.AmpelRot
                          : Properties.Resources.AmpelGruen;
            }
        }

        /// <summary>
        /// The update ampel.
        /// </summary>
        private void UpdateAmpel()
        {
            try
            {
                // The controller keeps the status it read last until Refresh, so each update asks
                // for the current one.
                this._controller.Refresh();

                // Visible by default; each handled state hides it again.
                this._btnInstall.Visible = true;

                // Install-Button, Grüne Ampel 

                // Wenn Service Running ist,
                if (this._controller.Status == System.ServiceProcess.ServiceControllerStatus.Running)
                {
                    // Grüne Ampel wenn Prozess läuft, ansonsten Gelbe Ampel
                    this._ampel.Image = Process.GetProcessesByName(this._serviceProcessName).Length > 0
                                   ? Properties.Resources.AmpelGruen
                                   : Properties.Resources.AmpelGelb;

                    // Install-Button bei laufendem Service auf unsichtbar
                    this._btnInstall.Visible = false;
                }

                // Wenn Service Stopped ist, dann Grauen Ampel
                if (this._controller.Status == System.ServiceProcess.ServiceControllerStatus.Stopped)
                {
                    this._ampel.Image = Properties.Resources.AmpelGrau;
                    this._btnInstall.Visible = false;
                }

                // Wenn Service ServicePending ist, dann auch noch den Button nicht zeigen
                if (this._controller.Status == System.ServiceProcess.ServiceControllerStatus.ContinuePending
                    || this._controller.Status == System.ServiceProcess.ServiceControllerStatus.Paused
                    || this._controller.Status == System.ServiceProcess.ServiceControllerStatus.PausePending
                    || this._controller.Status == System.ServiceProcess.ServiceControllerStatus.StartPending
                    || this._controller.Status == System.ServiceProcess.ServiceControllerStatus.StopPending)
                {
                    this._btnInstall.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // Failures whose inner message matches the English or German "service does not
                // exist" text stay silent; any other failure is logged. The comparison is exact,
                // so other system languages log these too. Disable runs in every case.
                if ((ex.InnerException == null) || (ex.InnerException.Message != ConstServiceNotExistsEN))
                {
                    if ((ex.InnerException == null) || (ex.InnerException.Message != ConstServiceNotExistsDE))
                    {
                        this.ClearLog();
                        this.AddLog("Problem mit Dienst: " + this._serviceName);
                        this.AddLog(ex.Message);
                    }
                }

                this.Disable();
            }
        }

        /// <summary>
        /// The enable command buttons.
        /// </summary>
        private void EnableCommandButtons()
        {
            if (!this.IsInstalled)
            {
                return;
            }

            try
            {
                // The Pause image marks stopping as the action. Configure is enabled here only
                // when the service is not running and a config path was found.
                if (this._controller.Status == System.ServiceProcess.ServiceControllerStatus.Running)
                {
                    this._btnStartStop.Image = Properties.Resources.Pause;
                    this._btnConfigure.Enabled = false;
                }
                else
                {
                    this._btnStartStop.Image = Properties.Resources.Start;
                    this._btnConfigure.Enabled = !string.IsNullOrEmpty(this._serviceConfigFilePath);
                }
            }
            catch (Exception ex)
            {
                if (ex.InnerException.Message == ConstServiceNotExistsEN || ex.InnerException.Message == ConstServiceNotExistsDE)
                {
                    this.Disable();
                }
                else
                {
                    this.ClearLog();
                    this.AddLog("Problem mit Dienst: " + this._serviceName);
                    this.AddLog(ex.Message);
                }
            }

            // Raised on every call, so listeners refresh after each start or stop even without a
            // change.
            this.OnStateChanged(this._installServiceBasefolder);
        }

        /// <summary>
        /// The configure service.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void configureService(object sender, EventArgs e)
        {
            this.ClearLog();

            // The path is the one found at construction or after installation; it is empty when no
            // config exists.
            using (var f = new ConfigEditor(this._serviceConfigFilePath))
            {
                f.ShowDialog();
            }
        }

        /// <summary>
        /// The install service.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void installService(object sender, EventArgs e)
        {
            // Installation applies only after Disable has marked the service as not installed.
            if (this.IsInstalled)
            {
                return;
            }

            // The dialog opens at the last chosen folder, and the scroll flag brings that folder
            // into view.
            using (var folderBrowserDialog = new FolderBrowserDialog { ShowNewFolderButton = false, SelectedPath = this._installServiceBasefolder })
            {
                if (folderBrowserDialog.ShowDialog(true) == DialogResult.OK)
                {
                    this._installServiceBasefolder = folderBrowserDialog.SelectedPath;

                    // The exe file name is joined to the chosen folder, e.g. C:\svc plus "svc.exe"
                    // gives C:\svc\svc.exe.
                    var exefile = System.IO.Path.Combine(_installServiceBasefolder, _serviceExefile);

                    if (File.Exists(exefile))
                    {
                        // sc.exe requires the space after "binPath=". The quotes keep paths containing
                        // spaces together. No start= option is given, so sc's default start type
                        // applies until Start sets Automatic or Manual.
                        using (var process = new Process
                                      {
                                          StartInfo =
                                              {
                                                  FileName = "sc.exe", 
                                                  Arguments = " Create \"" + this._serviceName
                                                              + "\" binPath= \"" + exefile + "\"", 
                                                  WindowStyle = ProcessWindowStyle.Hidden
                                              }
                                      })
                        {
                            process.Start();
                            process.WaitForExit();
                            // A non-zero sc exit code is shown as a bare number, and the controller stays
                            // disabled.
                            if (process.ExitCode != 0)
                            {
                                MessageBox.Show(
                                    "Bei der Einrichtung des Dienstes " + this._serviceName + " kam es zum Problem: "
                                    + process.ExitCode.ToString(CultureInfo.InvariantCulture));
                                return;
                            }
                        }

                        // Enable comes first so IsInstalled is true. The config path is then re-read
                        // from the ImagePath that sc just wrote, and EnableCommandButtons turns
                        // Configure off when there is none. A failure in UpdateAmpel can still call
                        // Disable again.
                        this.Enable();
                        this.GetConfigFileName();
                        this.UpdateAmpel();
                        this.EnableCommandButtons();
                        this.OnTooltipsChanged();
                    }
                    else
                    {
                        MessageBox.Show("Der Dienst wurde nicht gefunden.");
                    }
                }
            }
        }

        /// <summary>
        /// The start stop service.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void startStopService(object sender, EventArgs e)
        {
            this.ClearLog();

            // Exceptions skip the tooltip update. Start and Stop log their own failures.
            try
            {
                if (!this.IsInstalled)
                {
                    return;
                }

                // Only Running counts as running. Every other state, including pending ones, goes
                // to Start, which acts only on Stopped.
                if (this._controller.Status == System.ServiceProcess.ServiceControllerStatus.Running)
                {
                    this.Stop();
                }
                else
                {
                    this.Start();
                }
            }
            catch
            {
                return;
            }

            this.OnTooltipsChanged();
        }

        /// <summary>
        /// The clear log.
        /// </summary>
        private void ClearLog()
        {
            this._labelLogging.Text = string.Empty;
        }

        /// <summary>
        /// The add log.
        /// </summary>
        /// <param name="text">
        /// The text.
        /// </param>
        private void AddLog(string text)
        {
            // Lines accumulate until ClearLog, and each entry ends with a newline.
            this._labelLogging.Text = this._labelLogging.Text + text + Environment.NewLine;
        }

        /// <summary>
        /// The stop.
        /// </summary>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public bool Stop()
        {
            if (!this.IsInstalled)
            {
                return false;
            }

            bool isRunning;
            try
            {
                // A status that cannot be read counts as not running, so only the ampel is
                // refreshed.
                isRunning = this._controller.Status == System.ServiceProcess.ServiceControllerStatus.Running;
            }
            catch
            {
                isRunning = false;
            }

            if (isRunning)
            {
                // The service refuses a stop request right now. The refusal is logged and false is
                // returned without refreshing the ampel.
                if (!this._controller.CanStop)
                {
                    this.AddLog("Der Dienst " + this._serviceName + " kann derzeit nicht gestoppt werden.");
                    return false;
                }

                this.AddLog("Stoppe den Dienst " + this._serviceName);
                try
                {
                    this._controller.Stop();
                    // Waits up to 20 seconds. A timeout throws and is logged as a failure, even
                    // though the service may still stop later.
                    this._controller.WaitForStatus(System.ServiceProcess.ServiceControllerStatus.Stopped, new TimeSpan(0, 0, 20));
                    this.AddLog("Status des Dienstes: " + this._controller.Status);
                    this.EnableCommandButtons();
                }
                catch (Exception)
                {
                    this.AddLog("Konnte Dienst nicht stoppen.");
                }
            }

            this.UpdateAmpel();

            // True whenever the service no longer reads Running, including when its status cannot
            // be read.
            return !this.IsRunning;
        }

        /// <summary>
        /// The start.
        /// </summary>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public bool Start()
        {
            if (!this.IsInstalled)
            {
                return false;
            }

            try
            {
                // Only Stopped leads to a start; Paused or pending states just refresh the ampel.
                if (this._controller.Status == System.ServiceProcess.ServiceControllerStatus.Stopped)
                {
                    this.AddLog("Starte den Dienst " + this._serviceName);
                
                    try
                    {
                        this._controller.Start();
                        this._controller.WaitForStatus(System.ServiceProcess.ServiceControllerStatus.Running, new TimeSpan(0, 0, 20));
                    
                        this.AddLog("Status des Dienstes: " + this._controller.Status);
                        this.EnableCommandButtons();

                        // The start mode is set only after the 20-second wait succeeds, following
                        // the dialog's IsAutoStart each time. A timeout skips this step.
                        if (this._dialog.IsAutoStart)
                        {
                            ServiceHelper.ChangeStartMode(this._controller, System.ServiceProcess.ServiceStartMode.Automatic);
                            this.AddLog("Start Art gesetzt auf Autostart");
                        }
                        else
                        {
                            ServiceHelper.ChangeStartMode(this._controller, System.ServiceProcess.ServiceStartMode.Manual);
                        }
                    }
                    catch (Exception)
                    {
                        this.AddLog("Konnte Dienst nicht starten.");
                    }
                }
            }
            catch
            {
                // A status read failure returns false without refreshing the ampel.
                return false;
            }

            this.UpdateAmpel();

            return this.IsRunning;
        }

        #endregion
    }
}
