/*
 * Checks the settings dialog opened from the manager window: the diagnose level, clearing logs at
 * start, the log view buttons and help. EditSettings opens the dialog through Modal, so each
 * answer must end with Übernehmen, Abbrechen or Close. Log counts and files come from LogManager,
 * which the base class empties before each test, so every count here starts from zero.
 */
using System.IO;
using System.Windows.Forms;

using com.mivenia.framework.common.logging;
using Xunit;

namespace zenteVex.Tests
{
    public class SettingsTests : UiTest
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(SettingsTests));

        private static void EditSettings(ManagerDialog dialog, System.Action<Form> answer)
        {
            Modal(() => Field<Button>(dialog, "_btnConfig").PerformClick(), answer);
        }

        [Fact]
        public void DiagnoseLevel_DecidesWhichEntriesReachTheLogs_AndIsKeptAfterOk()
        {
            var dialog = ShowManager();
            EditSettings(dialog, settings =>
            {
                Field<ComboBox>(settings, "_cbDiagnoselevel").Text = "Fehler";
                Press(settings, "Übernehmen");
            });
            // Cleared here so that only the two lines below are counted.
            LogManager.ClearInfo();
            Log.Info("nicht protokolliert");
            Log.Error("protokolliert");
            Assert.Equal(0, LogManager.CountInfos);
            Assert.Equal(1, LogManager.CountErrors);

            // The settings are saved under the data folder the base class sets through
            // XDG_DATA_HOME.
            var saved = Assert.Single(Directory.GetFiles(Path.Combine(Temp, "data"), "user.config", SearchOption.AllDirectories));
            Assert.Contains("<value>Fehler</value>", File.ReadAllText(saved));

            EditSettings(dialog, settings =>
            {
                Assert.Equal("Fehler", Field<ComboBox>(settings, "_cbDiagnoselevel").Text);
                Field<ComboBox>(settings, "_cbDiagnoselevel").Text = "Tracing";
                Press(settings, "Abbrechen");
            });
            // Abbrechen discards the Tracing choice, so the level stays Fehler and the debug log
            // stays empty.
            Assert.Equal("Fehler", ManagerDialog.PropertiesDiagnoseLevel);
            Assert.False(LogManager.HasDebug);

            EditSettings(dialog, settings =>
            {
                Field<ComboBox>(settings, "_cbDiagnoselevel").Text = "Tracing";
                Press(settings, "Übernehmen");
            });
            // The trace line comes from the OK handler itself, so the new level is in force before
            // that handler returns.
            Assert.Contains("TRACE Leave DlgSettings.BtnOKClick", File.ReadAllText(LogManager.DebugFile));
        }

        [Fact]
        public void DeleteAtStart_EmptiesTheLogsAtTheNextStart()
        {
            var dialog = ShowManager();
            EditSettings(dialog, settings =>
            {
                Field<CheckBox>(settings, "_chkClearLogAtStart").Checked = true;
                Press(settings, "Übernehmen");
            });
            Log.Error("alt");
            Log.WarnFormat("alt");

            // A second manager window stands for the next start; the logs are emptied while it is
            // created and shown.
            ShowManager();
            Assert.Equal(0, LogManager.CountErrors);
            Assert.Equal(0, LogManager.CountWarnings);
            Assert.Contains("Protokolle gelöscht", File.ReadAllText(LogManager.InfoFile));
        }

        [Fact]
        public void ViewButtons_AreEnabledWhileTheirLogHasEntries_AndDeleteNowEmptiesAndDisablesThem()
        {
            var dialog = ShowManager();
            Log.Error("Fehler");
            EditSettings(dialog, settings =>
            {
                // Only one error was written, yet the info button is also enabled, so the info log
                // already holds an entry here. The warning and trace logs hold none.
                Assert.True(Field<Button>(settings, "_btnShowErrorLog").Enabled);
                Assert.True(Field<Button>(settings, "_btnShowInfoLog").Enabled);
                Assert.False(Field<Button>(settings, "_btnShowWarningLog").Enabled);
                Assert.False(Field<Button>(settings, "_btnShowTraceLog").Enabled);

                // Invoked directly with a null event argument, in place of clicking the delete
                // link.
                Call(settings, "LblDiagnoseDeleteClicked", settings, null);
                Assert.False(Field<Button>(settings, "_btnShowErrorLog").Enabled);
                Assert.False(Field<Button>(settings, "_btnShowInfoLog").Enabled);
                settings.Close();
            });
            Assert.Equal(0, LogManager.CountErrors);
            Assert.Equal(0, LogManager.CountInfos);
        }

        [Fact]
        public void Help_WithoutTheHelpFile_LogsAWarning_FromTheButtonAndF1()
        {
            var dialog = ShowManager();
            Field<Button>(dialog, "_btnHelp").PerformClick();
            // The help file is missing, so the button writes exactly one warning.
            Assert.Equal(1, LogManager.CountWarnings);
            Assert.Contains("mivenia.chm' not available", File.ReadAllText(LogManager.WarningFile));

            EditSettings(dialog, settings =>
            {
                // OnKeyDown is looked up with DeclaredOnly, so the settings type itself must
                // declare it. F1 adds the second warning.
                Call(settings, "OnKeyDown", settings, new KeyEventArgs(Keys.F1));
                settings.Close();
            });
            Assert.Equal(2, LogManager.CountWarnings);
        }
    }
}
