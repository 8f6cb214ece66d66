/*
 * Runs the main window that manages four mivenia services and watches two external processes. The
 * constructor creates one miveniaServiceController per service row, handing it that row's status
 * picture, its install, configure and start/stop buttons and the shared status label. The
 * controllers are kept in _lstServices, and the "all started" state and the button captions are
 * derived from them. Once the form has loaded, a one-second UI timer reads the pixin semaphore
 * from the registry, updates the status pictures and enables the buttons that end pixin or the GFX
 * kernel process. Static properties wrap the saved user settings for log cleanup and diagnose
 * level, and the help methods open mivenia.chm.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.ServiceProcess;
using System.Windows.Forms;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui.XMessageBox;
using zenteVex.Properties;

namespace zenteVex
{
    public partial class ManagerDialog : Form
    {
        /// <summary>
        /// Shared by the static helpers as well as the instance methods; every method wraps its
        /// body in a tracer scope from this logger.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof (ManagerDialog));

        ////////////////////////////////////////////////////////////////////////////////////////////

        private const string RegistryPathMiveniaLocalMachine = @"SOFTWARE\mivenia";
        /// <summary>
        /// The semaphore is read from the first path when that section exists under HKLM, and
        /// otherwise from this 32-bit view path. The reset in BtnClearSemaphoreClick writes using
        /// the same choice.
        /// </summary>
        private const string RegistryPathMiveniaLocalMachineWow64 = @"SOFTWARE\Wow6432Node\mivenia";
        /// <summary>
        /// Checked on every timer tick through the HKCR accessor methods; if the section is
        /// present, its semaphore value is OR-ed into the running state.
        /// </summary>
        private const string RegistryPathMiveniaLocalMachineWow64VirtualStore = @"VirtualStore\MACHINE\SOFTWARE\WOW6432Node\mivenia";
        /// <summary>
        /// Value that holds the semaphore state: it counts as held when it is non-empty and not
        /// equal to RegistryFlagSemaFree.
        /// </summary>
        private const string RegistryKeyPixinSemaphore = "pixinSemaphore";
        /// <summary>
        /// Value that names which service holds the semaphore; it is matched against the
        /// RegistrySemaType constants below to pick the status picture that is lit.
        /// </summary>
        private const string RegistryKeyPixinSemaphoreInfo = "pixinSemaphoreInfo";
        /// <summary>
        /// Written back by BtnClearSemaphoreClick to release the semaphore.
        /// </summary>
        private const string RegistryFlagSemaFree = "free";
        private const string RegistrySemaTypeNone = "---";
        private const string RegistrySemaTypeTagging = "autotagging";
        private const string RegistrySemaTypeImport = "import";
        private const string RegistrySemaTypeImportHelper = "import-helper";
        private const string RegistrySemaTypeWebsurrogat = "websurrogat";

        ////////////////////////////////////////////////////////////////////////////////////////////

        private readonly ToolTip _toolTip = new ToolTip();
        /// <summary>
        /// Filled by InitServices in row order, so index 0 belongs to _ampel1 and row 1, index 3 to
        /// _ampel4 and row 4.
        /// </summary>
        private readonly System.Collections.Generic.List<miveniaServiceController> _lstServices = new System.Collections.Generic.List<miveniaServiceController>();

        /// <summary>
        /// Set on the first timer tick that finds the VirtualStore section, and never reset. It
        /// tells BtnClearSemaphoreClick to release that copy of the semaphore as well.
        /// </summary>
        private bool _virtualStoreUsed;
        /// <summary>
        /// A Windows Forms timer, so its Tick handler runs on the UI thread and may touch controls
        /// directly. It is created in OnLoad.
        /// </summary>
        private Timer _checkSemaphoreBlocked;

        ////////////////////////////////////////////////////////////////////////////////////////////
        // construction

        public ManagerDialog()
        {
            // Must run first, because InitServices passes the designer-created buttons and
            // pictures to the controllers.
            InitializeComponent();

            // Has to run before UpdateTooltips, which iterates _lstServices and reads its
            // aggregate state.
            InitServices();
            UpdateTooltips();

            // The timer, the web-config mouse handler and the log setup are deferred to Load,
            // after the controllers exist.
            Load += OnLoad;
        }

        /// <summary>
        /// Shows an error message to User in the error context of missing config file activities
        /// </summary>
        /// <param name="message">text of message presented to User</param>
        private static void ShowErrorMessageMissingConfigFile(String message)
        {
            // Shows a German message box and logs the same text as an error; used by the property
            // setters when saving settings fails.
            using (LogManager.GetTracer(Logger))
            {
                XMessageBox.Show("Problem beim Zugriff auf eine Konfigurationsdatei" + Environment.NewLine + @"Fehlermeldung: " + Environment.NewLine + message, "Fehlende Datei", true, "");
                Logger.Error("Fehler beim Zugriff auf die Configdatei: " + message);
            }
        }

        ////////////////////////////////////////////////////////////////////////////////////////////
        // properties

        public static Boolean PropertiesDeleteLogfilesAtStart
        {
            get
            {
                // Any exception while reading the setting yields false, so a broken settings file
                // never stops startup.
                try { return Settings.Default.DeleteLogfilesAtStart; }
                catch { return false; }
            }
            set
            {
                // The setting is saved immediately; a failure is reported to the user but not
                // rethrown.
                try
                {
                    Settings.Default.DeleteLogfilesAtStart = value;
                    Settings.Default.Save();
                }
                catch (Exception e)
                {
                    ShowErrorMessageMissingConfigFile(e.Message);
                }
            }
        }

        /// <summary>
        /// Holds one of the German level names: aus, fehler, warnungen, informationen or tracing.
        /// The getter falls back to "informationen" if reading fails.
        /// </summary>
        public static String PropertiesDiagnoseLevel
        {
            get
            {
                try { return Settings.Default.Diagnoselevel; }
                catch { return @"informationen"; }
            }
            set
            {
                // The value is stored before it is interpreted. With a null value, the ToLower
                // call throws after the save, and the error is shown through
                // ShowErrorMessageMissingConfigFile.
                try
                {
                    Settings.Default.Diagnoselevel = value;
                    Settings.Default.Save();

                    // Any name not listed below keeps ERROR and leaves IsTraceEnabled unchanged.
                    // For example, "Warnungen" is lower-cased and gives WARN with trace off.
                    String lev = "ERROR";
                    switch (value.ToLower())
                    {
                        // "aus" and "fehler" both map to ERROR; only "tracing" turns tracing on
                        // and selects DEBUG.
                        case "aus":
                            LogManager.IsTraceEnabled = false;
                            lev = "ERROR";
                            break;
                        case "fehler":
                            LogManager.IsTraceEnabled = false;
                            lev = "ERROR";
                            break;
                        case "warnungen":
                            LogManager.IsTraceEnabled = false;
                            lev = "WARN";
                            break;
                        case "informationen":
                            LogManager.IsTraceEnabled = false;
                            lev = "INFO";
                            break;
                        case "tracing":
                            LogManager.IsTraceEnabled = true;
                            lev = "DEBUG";
                            break;
                    }

                    // The chosen level is applied to the com.mivenia logger and then persisted
                    // through StoreLogSettings.
                    LogManager.ConfigureLogger("com.mivenia", lev);
                    LogManager.StoreLogSettings();
                }
                catch (Exception e)
                {
                    ShowErrorMessageMissingConfigFile(e.Message);
                }
            }
        }

        /// <summary>
        /// Exposes the autostart checkbox state to callers outside this form.
        /// </summary>
        public Boolean IsAutoStart
        {
            get { return _chkAutostart.Checked; }
        }

        ////////////////////////////////////////////////////////////////////////////////////////////

        private int CountInstalledServices
        {
            get
            {
                // Counts only the controllers reporting IsInstalled; StartStopAll and StopAll act
                // only when this is above zero.
                int n = 0;
                foreach (miveniaServiceController psc in _lstServices)
                    if (psc.IsInstalled)
                        n++;

                return n;
            }
        }

        private Boolean AllServicesStarted
        {
            get
            {
                // Services that are not installed are ignored. With none installed, or with an
                // empty list, this returns true. For example, one installed service running and
                // one stopped gives false.
                foreach (miveniaServiceController psc in _lstServices)
                    if ((!psc.IsRunning) && (psc.IsInstalled))
                        return false;

                return true;
            }
        }

        ////////////////////////////////////////////////////////////////////////////////////////////

        public static void ShowOnlineHelp(string topic)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The directory of the executing assembly's first module; Path.GetDirectoryName
                // returns null for a root path, which ends the call without showing help.
                string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
                if (path == null)
                {
                    return;
                }
                var fileName = Path.Combine(path, "mivenia.chm");

                // Unlike OnHelp, this looks only beside the executable and does not check that the
                // file exists first.
                Help.ShowHelp(null, fileName, HelpNavigator.Topic, topic);
            }
        }

        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Clears earlier assignments so repeated calls from timers, controller events and
                // the settings dialog do not stack stale texts.
                _toolTip.RemoveAll();
                _toolTip.ShowAlways = true;
                _toolTip.SetToolTip(_btnClearSemaphore, "pixin Prozess beenden");
                _toolTip.SetToolTip(_btnKillGfx, @"GFX Kernel Prozess beenden");
                _toolTip.SetToolTip(_btnWebConfig, @"Linke Maustaste: Webserver konfigurieren, Rechte Maustaste beliebige .config Datei editieren");
                _toolTip.SetToolTip(_btnConfig, @"Einstellungen und Diagnose");

                // The caption and tooltip follow AllServicesStarted, so with no installed services
                // the button offers to stop all.
                if (AllServicesStarted)
                {
                    _toolTip.SetToolTip(_btnStartStopAll, @"Alle installierten Dienste beenden");
                    _btnStartStopAll.Text = @"Alle stoppen";
                }
                else
                {
                    _toolTip.SetToolTip(_btnStartStopAll, @"Alle installierten Dienste starten");
                    _btnStartStopAll.Text = @"Alle starten";
                }

                foreach (miveniaServiceController psc in _lstServices)
                {
                    _toolTip.SetToolTip(psc.ConfigureButton, @"Dienst konfigurieren");
                    _toolTip.SetToolTip(psc.InstallButton, @"Dienst installieren");

                    // Start/stop tooltips are set only for installed services; the buttons of
                    // uninstalled ones keep whatever tooltip they had.
                    if (psc.IsInstalled)
                        _toolTip.SetToolTip(psc.StartStopButton, (psc.IsRunning) ? @"Dienst stoppen" : @"Dienst starten");
                }
            }
        }

        public static void LogConfiguration()
        {
            using (LogManager.GetTracer(Logger))
            {
                // The values are read through the static properties, so their fallbacks apply here
                // as well.
                Logger.InfoFormat("Einstellung Löschen von Logfiles bei Anwendungsstart: {0}", PropertiesDeleteLogfilesAtStart);
                Logger.InfoFormat("Einstellung Diagnose-Level: {0}", PropertiesDiagnoseLevel);
                // Logs the per-user configuration file path that Settings.Default saves to.
                Logger.InfoFormat("Einstellungen Ablagepfad: {0}", ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath);
            }
        }

        private void OnLoad(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The designer gives this button no Click handler, so MouseDown is its only
                // trigger. The right button opens any .config file; the others go to
                // BtnWebConfigLeftMouseClick.
                _btnWebConfig.MouseDown+=new MouseEventHandler(BtnWebConfigRightMouseClick);

                // Polls once per second until the form closes; each tick re-reads the registry and
                // the process list.
                _checkSemaphoreBlocked = new Timer { Interval = 1000, Enabled = true };
                _checkSemaphoreBlocked.Tick += UpdateStatusRunningServices;

                _btnStartStopAll.Text = AllServicesStarted ? @"Alle stoppen" : @"Alle starten";

                // Self-assignment runs the setter, so the saved level is applied to logging at
                // every start.
                PropertiesDiagnoseLevel = PropertiesDiagnoseLevel;

                // Log files are cleared before the start message is written, so that message
                // survives in the fresh files.
                if (PropertiesDeleteLogfilesAtStart)
                {
                    LogManager.ClearDebug();
                    LogManager.ClearInfo();
                    LogManager.ClearWarning();
                    LogManager.ClearError();

                    Logger.Info(@"Protokolle gelöscht");
                }

                Logger.InfoFormat(@"zenteVex am {0} um {1} gestartet", DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString());

                Logger.InfoFormat(@"Ablage Diagnose: {0}", LogManager.LoggerPath);

                if (LogManager.IsTraceEnabled)
                    Logger.InfoFormat(@"Diagnose Tracedaten: {0}", LogManager.DebugFile);

                Logger.DebugFormat(@"Diagnose Informationen: {0}", LogManager.InfoFile);
                Logger.DebugFormat(@"Diagnose Warnungen: {0}", LogManager.WarningFile);
                Logger.DebugFormat(@"Diagnose Fehler: {0}", LogManager.ErrorFile);

                LogConfiguration();

                UpdateTooltips();
            }
        }
        
        /// <summary>
        /// Passes the picture and state to every controller in _lstServices, not only the one
        /// owning that picture.
        /// </summary>
        private void ShowRunning(PictureBox ampel, Boolean isRunning)
        {
            using (LogManager.GetTracer(Logger))
            {
                foreach (miveniaServiceController psc in _lstServices)
                {
                    psc.ShowRunning(ampel, isRunning);
                }
            }
        }

        private void UpdateStatusRunningServices(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // HKLMCheckSection picks the native path if it exists, otherwise the Wow64 path;
                // the info value is read with the same choice.
                string semaphore = RegistryAccessor.HKLMCheckSection(RegistryPathMiveniaLocalMachine) ? RegistryAccessor.HKLMReadString(RegistryPathMiveniaLocalMachine, RegistryKeyPixinSemaphore) : RegistryAccessor.HKLMReadString(RegistryPathMiveniaLocalMachineWow64, RegistryKeyPixinSemaphore);
                string semaphoreInfo = RegistryAccessor.HKLMCheckSection(RegistryPathMiveniaLocalMachine) ? RegistryAccessor.HKLMReadString(RegistryPathMiveniaLocalMachine, RegistryKeyPixinSemaphoreInfo) : RegistryAccessor.HKLMReadString(RegistryPathMiveniaLocalMachineWow64, RegistryKeyPixinSemaphoreInfo);

                // Example: "free" or an empty or null value counts as not running; any other text,
                // such as "import", counts as running.
                var isRunning = (!String.IsNullOrEmpty(semaphore)) && (semaphore != RegistryFlagSemaFree);

                // The VirtualStore copy can only add a running state; its info value is not read,
                // so the status pictures below still follow semaphoreInfo from HKLM.
                if (RegistryAccessor.HKCRCheckSection(RegistryPathMiveniaLocalMachineWow64VirtualStore))
                {
                    _virtualStoreUsed = true;
                    semaphore = RegistryAccessor.HKCRReadString(RegistryPathMiveniaLocalMachineWow64VirtualStore, RegistryKeyPixinSemaphore);
                    isRunning = isRunning || ((!String.IsNullOrEmpty(semaphore)) && (semaphore != RegistryFlagSemaFree));
                }

                // A null or unknown info value matches no case and leaves all four service
                // pictures unchanged. A known value lights exactly one picture or, for "---",
                // none.
                switch (semaphoreInfo)
                {
                    case RegistrySemaTypeNone:
                        ShowRunning(_ampel1, false);
                        ShowRunning(_ampel2, false);
                        ShowRunning(_ampel3, false);
                        ShowRunning(_ampel4, false);
                        break;
                    case RegistrySemaTypeImport:
                        ShowRunning(_ampel1, true);
                        ShowRunning(_ampel2, false);
                        ShowRunning(_ampel3, false);
                        ShowRunning(_ampel4, false);
                        break;
                    case RegistrySemaTypeImportHelper:
                        ShowRunning(_ampel1, false);
                        ShowRunning(_ampel2, true);
                        ShowRunning(_ampel3, false);
                        ShowRunning(_ampel4, false);
                        break;
                    case RegistrySemaTypeTagging:
                        ShowRunning(_ampel1, false);
                        ShowRunning(_ampel2, false);
                        ShowRunning(_ampel3, true);
                        ShowRunning(_ampel4, false);
                        break;
                    case RegistrySemaTypeWebsurrogat:
                        ShowRunning(_ampel1, false);
                        ShowRunning(_ampel2, false);
                        ShowRunning(_ampel3, false);
                        ShowRunning(_ampel4, true);
                        break;
                }

                // Red with the release button enabled while the semaphore is held; green with the
                // button disabled when it is free.
                if (isRunning)
                {
                    _statusSemaphore.Image = Resources.AmpelRot;
                    _btnClearSemaphore.Enabled = true;
                }
                else
                {
                    _statusSemaphore.Image = Resources.AmpelGruen;
                    _btnClearSemaphore.Enabled = false;
                }

                // The GFX kernel counts as running when at least one process with this name
                // exists; only then can BtnKillGfxClick be used.
                var proc = Process.GetProcessesByName("pixafegs");
                if (proc.Length > 0)
                {
                    _statusGfxKernel.Image = Resources.AmpelGruen;
                    _btnKillGfx.Enabled = true;
                }
                else
                {
                    _statusGfxKernel.Image = Resources.AmpelGrau;
                    _btnKillGfx.Enabled = false;
                }
            }
        }

        private void InitServices()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Each controller receives its service name, its executable name, its row's status
                // picture and buttons, the shared status label and this form as owner.
                var psc = new miveniaServiceController("miveniaService", "miveniaWebService.exe", _ampel1, _btnInstallService1, _btnConfigure1, _btnStartStop1, _lblLogging, this);
                // All four controllers share both handlers: a state change can hand its install
                // path to the others, and tooltip changes redraw every tooltip.
                psc.StateChanged += miveniaServiceControllerStateChanged;
                psc.TooltipsChanged += MiveniaServiceControllerTooltipsChanged;
                _lstServices.Add(psc);

                psc = new miveniaServiceController("miveniaImportHelperService", "miveniaImportHelperService.exe", _ampel2, _btnInstallService2, _btnConfigure2, _btnStartStop2, _lblLogging, this);
                psc.StateChanged += miveniaServiceControllerStateChanged;
                psc.TooltipsChanged += MiveniaServiceControllerTooltipsChanged;
                _lstServices.Add(psc);

                psc = new miveniaServiceController("miveniaTaggingService", "miveniaTaggingService.exe", _ampel3, _btnInstallService3, _btnConfigure3, _btnStartStop3, _lblLogging, this);
                psc.StateChanged += miveniaServiceControllerStateChanged;
                psc.TooltipsChanged += MiveniaServiceControllerTooltipsChanged;
                _lstServices.Add(psc);

                psc = new miveniaServiceController("miveniaWebSurrogateService", "miveniaWebSurrogateService.exe", _ampel4, _btnInstallService4, _btnConfigure4, _btnStartStop4, _lblLogging, this);
                psc.StateChanged += miveniaServiceControllerStateChanged;
                psc.TooltipsChanged += MiveniaServiceControllerTooltipsChanged;
                _lstServices.Add(psc);
            }
        }

        private void MiveniaServiceControllerTooltipsChanged()
        {
            using (LogManager.GetTracer(Logger))
            {
                UpdateTooltips();
            }
        }

        /// <summary>
        /// When a controller reports an install path, that path becomes the base folder of every
        /// controller not yet installed. An empty or null path is ignored.
        /// </summary>
        private void miveniaServiceControllerStateChanged(string installPath)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (String.IsNullOrEmpty(installPath))
                    return;

                foreach (miveniaServiceController psc in _lstServices)
                    if (!psc.IsInstalled)
                        psc.InstallServiceBasefolder = installPath;
            }
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Application.Exit ends the message loop of the whole application, not only this
                // form.
                Application.Exit();
            }
        }

        private void BtnClearSemaphoreClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The confirmation appears only if a pixin process exists; otherwise the semaphore
                // is released without asking.
                Process[] proc = Process.GetProcessesByName("pixin");
                if (proc.Length > 0)
                {
                    // Only Yes continues; No and Cancel leave both the processes and the semaphore
                    // untouched.
                    if (MessageBox.Show(@"pixin ist aktuell noch aktiv. Das Zurücksetzen der Semaphore erfordert " + Environment.NewLine + @"ein unkontrolliertes Beenden des Prozesses." + Environment.NewLine + Environment.NewLine + @"Wollen Sie den pixin Prozess beenden?", @"pixin Prozess beenden?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
                        return;

                    foreach (Process p in proc)
                        p.Kill();
                }

                // Writes the free flag to the same path that UpdateStatusRunningServices reads
                // from, so the next timer tick shows green.
                RegistryAccessor.HKLMWrite(RegistryAccessor.HKLMCheckSection(RegistryPathMiveniaLocalMachine) ? RegistryPathMiveniaLocalMachine : RegistryPathMiveniaLocalMachineWow64, RegistryKeyPixinSemaphore, RegistryFlagSemaFree);
                if (_virtualStoreUsed) RegistryAccessor.HKCRWrite(RegistryPathMiveniaLocalMachineWow64VirtualStore, RegistryKeyPixinSemaphore, RegistryFlagSemaFree);
            }
        }

        private void StartStopAll()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Clears the shared status label before the controllers report new messages.
                _lblLogging.Text = @"";

                if (CountInstalledServices > 0)
                {
                    // Since uninstalled services are ignored, one stopped installed service makes
                    // this a start of all; only when all installed ones run does it stop them.
                    if (AllServicesStarted)
                    {
                        foreach (miveniaServiceController psc in _lstServices)
                            psc.Stop();
                    }
                    else
                    {
                        foreach (miveniaServiceController psc in _lstServices)
                            psc.Start();
                    }
                    // Re-evaluated after the calls, so the caption reflects the states the
                    // controllers report.
                    _btnStartStopAll.Text = AllServicesStarted ? @"Alle stoppen" : @"Alle starten";
                }
                else
                {
                    XMessageBox.Show("Es sind keine Dienste installiert, die gestartet werden könnten.", "Dienste starten");
                }
            }
        }

        /// <summary>
        /// Unlike StartStopAll this only stops and shows no message when nothing is installed.
        /// </summary>
        private void StopAll()
        {
            using (LogManager.GetTracer(Logger))
            {
                _lblLogging.Text = @"";

                if (CountInstalledServices > 0)
                {
                    foreach (miveniaServiceController psc in _lstServices)
                        psc.Stop();

                    _btnStartStopAll.Text = @"Alle starten";
                }
            }
        }

        private void BtnstartStopAll(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                StartStopAll();
            }
        }

        /// <summary>
        /// For the right button, the file dialog is reconfigured with a *.config filter and an
        /// empty file name before it opens, since it is shared with the left-button path.
        /// </summary>
        private void BtnWebConfigRightMouseClick(object sender, MouseEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (e.Button == MouseButtons.Right)
                {
                    _openFileDialog.Filter = @"Konfigurationsdateien (*.config)| *.config";
                    _openFileDialog.FileName = @"";

                    var res = _openFileDialog.ShowDialog();
                    if (res == DialogResult.OK)
                    {
                        var ce = new ConfigEditor(_openFileDialog.FileName);
                        ce.ShowDialog();
                    }
                }
                else
                {
                    BtnWebConfigLeftMouseClick();
                }
            }
        }

        private void BtnWebConfigLeftMouseClick()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Tries the two fixed IIS paths in order, mivenia9 first. Only when neither exists
                // is the user asked to pick a web.config.
                if (File.Exists(@"C:\inetpub\wwwroot\mivenia9\web.config"))
                {
                    var ce = new ConfigEditor(@"C:\inetpub\wwwroot\mivenia9\web.config");
                    ce.ShowDialog();
                }
                else if (File.Exists(@"C:\inetpub\wwwroot\mivenia\web.config"))
                {
                    var ce = new ConfigEditor(@"C:\inetpub\wwwroot\mivenia\web.config");
                    ce.ShowDialog();
                }
                else
                {
                    _openFileDialog.Filter = @"Webserver Konfiguration (web.config)| web.config";
                    _openFileDialog.FileName = @"";

                    var res = _openFileDialog.ShowDialog();
                    if (res == DialogResult.OK)
                    {
                        var ce = new ConfigEditor(_openFileDialog.FileName);
                        ce.ShowDialog();
                    }
                }
            }
        }

        private void BtnHelpClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                OnHelp(@"serviceMgr.htm");
            }
        }

        /// <summary>
        /// Searches mivenia.chm first in the parent of the executable's directory, then in the
        /// directory itself. If neither exists, it logs a warning and shows nothing.
        /// </summary>
        public static void OnHelp(string topic)
        {
            using (LogManager.GetTracer(Logger))
            {
                string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);

                if (!String.IsNullOrEmpty(path))
                {
                    // First try the parent directory path
                    try
                    {
                        // At a root directory GetParent returns null, and the resulting exception
                        // is caught and logged, so the search moves on to the local path.
                        DirectoryInfo parent = Directory.GetParent(path);
                        var tmp = Path.Combine(parent.FullName, "mivenia.chm");
                        if (File.Exists(tmp))
                        {
                            Help.ShowHelp(null, tmp, HelpNavigator.Topic, topic);
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Info(@"mivenia helpdirctory not available: " + ex.Message);
                    }

                    // try a local directory path
                    string fileName = Path.Combine(path, "mivenia.chm");

                    if (File.Exists(fileName))
                    {
                        Help.ShowHelp(null, fileName, HelpNavigator.Topic, topic);
                    }
                    else
                    {
                        Logger.WarnFormat(@"mivenia helpfile '{0}' not available", fileName);
                    }
                }
            }
        }

        /// <summary>
        /// Any toggle, on or off, stops all installed services, since the checkbox text says the
        /// change needs a service restart.
        /// </summary>
        private void ChkAutostartCheckedChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                StopAll();
            }
        }

        private void BtnKillGfxClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The process list is read again at click time, because the enabled state comes
                // from the last timer tick and may be outdated.
                Process[] proc = Process.GetProcessesByName("pixafegs");
                if (proc.Length > 0)
                {
                    if (MessageBox.Show(@"mivenia GFX Kernel ist aktuell noch aktiv." + Environment.NewLine + @"Möchten Sie den Prozess unkontrolliert beenden?" + Environment.NewLine + @"Das sollte nur dann durchgeführt werden, wenn der Prozess nicht durch das" + Environment.NewLine + @"Beenden von mivenia Classic terminiert werden kann." + Environment.NewLine + Environment.NewLine + @"Wollen Sie den GFX Kernel beenden?", @"GFX Kernel beenden?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
                        return;

                    foreach (Process p in proc)
                        p.Kill();
                }
            }
        }

        private void _btnConfig_Click(object sender, EventArgs e)
        {
            // Tooltips are refreshed only when EditSettings returns true.
            if (DlgSettings.EditSettings(this))
            {
                UpdateTooltips();
            }
        }
    }
}
