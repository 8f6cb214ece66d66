/*
 * Checks the rows of the manager window's service list: install button, start and stop, start type
 * and status light. Row N of the list matches index N of ServiceNames and ExeNames and the light
 * named _ampel N+1, so row 0 is _ampel1. Running and StartType look at the process list and the
 * service's registry key rather than at the dialog. That way each assertion checks an effect
 * outside the window.
 */
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Microsoft.Win32;
using Xunit;

namespace zenteVex.Tests
{
    public class ServiceTests : UiTest
    {
        private static readonly Color Grey = Color.FromArgb(128, 128, 128);
        private static readonly Color Green = Color.FromArgb(0, 160, 0);

        private static miveniaServiceController Row(ManagerDialog dialog, int row)
        {
            // Reads the dialog's private row list; an index past its end throws.
            return Field<System.Collections.Generic.List<miveniaServiceController>>(dialog, "_lstServices")[row];
        }

        private static bool Running(int row)
        {
            return Process.GetProcessesByName(ExeNames[row]).Length > 0;
        }

        private static object StartType(int row)
        {
            // Start holds the Windows service start type: 2 is automatic, 3 is on demand. The
            // service must be installed, since OpenSubKey returns null for a missing key.
            return Registry.LocalMachine.OpenSubKey(Services + ServiceNames[row]).GetValue("Start");
        }

        [Fact]
        public void Row_ShowsInstallOnlyWhenNotInstalled_GreyWhenStopped_GreenWhenRunning()
        {
            Install(0);
            var dialog = ShowManager();
            Assert.False(Row(dialog, 0).InstallButton.Visible);
            Assert.True(Row(dialog, 0).StartStopButton.Enabled);
            Assert.Equal(Grey, Light(dialog, "_ampel1"));
            Assert.True(Row(dialog, 1).InstallButton.Visible);
            Assert.False(Row(dialog, 1).StartStopButton.Enabled);

            // The exe is started directly, not as a service, and UpdateAmpel is called by hand. So
            // the light must turn green from the running process alone.
            Process.Start(new ProcessStartInfo(Path.Combine(ServiceFolder, ExeNames[0] + ".exe")) { UseShellExecute = false });
            Call(Row(dialog, 0), "UpdateAmpel");
            Assert.Equal(Green, Light(dialog, "_ampel1"));
        }

        [Fact]
        public void Install_FromTheChosenFolder_RegistersTheService_AndAFolderWithoutTheExeSaysSo()
        {
            var dialog = ShowManager();
            var row = Row(dialog, 0);
            var empty = Directory.CreateDirectory(Path.Combine(Temp, "empty")).FullName;
            row.InstallServiceBasefolder = empty;
            string message = null;
            // Every form shown is answered with OK, but only the message box's text is kept, so
            // other forms the install opens cannot overwrite it.
            Modal(row.InstallButton.PerformClick, form =>
            {
                if (form.GetType().Name == "MessageBoxForm")
                    message = MessageText(form);
                Press(form, "OK");
            });
            Assert.Equal("Der Dienst wurde nicht gefunden.", message);

            row.InstallServiceBasefolder = ServiceFolder;
            Modal(row.InstallButton.PerformClick, form => Press(form, "OK"));
            // The ImagePath uses ExeNames[0], miveniaWebService.exe, not the service name
            // miveniaService.
            Assert.Equal(Path.Combine(ServiceFolder, "miveniaWebService.exe"), Registry.LocalMachine.OpenSubKey(Services + ServiceNames[0]).GetValue("ImagePath"));
            Assert.True(row.IsInstalled);
            Assert.False(row.InstallButton.Visible);
            Assert.Equal(Grey, Light(dialog, "_ampel1"));
            // The chosen folder is carried over to the other rows as well.
            Assert.Equal(ServiceFolder, Row(dialog, 1).InstallServiceBasefolder);
        }

        [Fact]
        public void StartStop_OneService_ReportsInStatus_AndSetsTheStartTypeFromTheAutostartBox()
        {
            Install(0);
            var dialog = ShowManager();
            var log = Field<Label>(dialog, "_lblLogging");
            Row(dialog, 0).StartStopButton.PerformClick();
            Assert.True(Running(0));
            Assert.Contains("Status des Dienstes: Running", log.Text);
            // 3, on demand, while the autostart box is clear.
            Assert.Equal(3, StartType(0));

            Row(dialog, 0).StartStopButton.PerformClick();
            Assert.False(Running(0));
            Assert.Contains("Status des Dienstes: Stopped", log.Text);

            Field<CheckBox>(dialog, "_chkAutostart").Checked = true;
            Row(dialog, 0).StartStopButton.PerformClick();
            Assert.True(Running(0));
            Assert.Contains("Start Art gesetzt auf Autostart", log.Text);
            // 2, automatic, once the box is ticked before starting.
            Assert.Equal(2, StartType(0));
        }

        [Fact]
        public void StartStopAll_StartsAndStopsTheInstalledServices_AndSaysSoWhenNoneIsInstalled()
        {
            var dialog = ShowManager();
            var all = Field<Button>(dialog, "_btnStartStopAll");
            string message = null;
            Modal(all.PerformClick, box =>
            {
                message = MessageText(box);
                Press(box, "OK");
            });
            // With no service installed, the click ends in this message.
            Assert.Equal("Es sind keine Dienste installiert, die gestartet werden könnten.", message);

            Install(0);
            Install(2);
            // A new dialog is shown so that its rows are read after rows 0 and 2 were installed.
            dialog = ShowManager();
            all = Field<Button>(dialog, "_btnStartStopAll");
            Assert.Equal("Alle starten", all.Text);
            all.PerformClick();
            Assert.True(Running(0) && Running(2));
            // Row 1 is not installed, so starting all must leave it alone.
            Assert.False(Running(1));
            Assert.Equal("Alle stoppen", all.Text);

            all.PerformClick();
            Assert.False(Running(0) || Running(2));
            Assert.Equal("Alle starten", all.Text);
        }

        [Fact]
        public void Autostart_TickingTheBox_StopsAllInstalledServices()
        {
            Install(0);
            Install(3);
            var dialog = ShowManager();
            Field<Button>(dialog, "_btnStartStopAll").PerformClick();
            Assert.True(Running(0) && Running(3));

            // Setting Checked alone, with no click, runs the handler that stops the running
            // installed services.
            Field<CheckBox>(dialog, "_chkAutostart").Checked = true;
            Assert.False(Running(0) || Running(3));
        }

        [Fact]
        public void PixinJobType_TurnsTheLightOfThatRunningServiceRed()
        {
            Install(1);
            Install(2);
            var dialog = ShowManager();
            Row(dialog, 1).StartStopButton.PerformClick();
            Row(dialog, 2).StartStopButton.PerformClick();
            // The job type import-helper matches row 1's service. So its light, _ampel2, turns red
            // while _ampel3 stays green.
            com.mivenia.framework.common.RegistryAccessor.HKLMWrite(Mivenia, "pixinSemaphoreInfo", "import-helper");
            Call(dialog, "UpdateStatusRunningServices", dialog, System.EventArgs.Empty);
            Assert.Equal(Color.FromArgb(255, 0, 0), Light(dialog, "_ampel2"));
            Assert.Equal(Green, Light(dialog, "_ampel3"));

            // The value --- returns that light to green on the next refresh.
            com.mivenia.framework.common.RegistryAccessor.HKLMWrite(Mivenia, "pixinSemaphoreInfo", "---");
            Call(dialog, "UpdateStatusRunningServices", dialog, System.EventArgs.Empty);
            Assert.Equal(Green, Light(dialog, "_ampel2"));
        }
    }
}
