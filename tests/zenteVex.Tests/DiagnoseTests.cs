/*
 * Drives the diagnose dialog through the manager window's settings dialog and checks what it shows
 * and what sending it does. Diagnose opens the settings dialog with Modal and defers the
 * support-link click, so the diagnose dialog appears as the next modal form; that form is then
 * handed to the test's answer. Send presses the send button and returns the text of the message
 * box that follows. The upload test starts a separate host process on port 8091 and waits for it
 * before sending. It then ends that process to see the failure text.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

using com.mivenia.framework.common.logging;
using Xunit;

namespace zenteVex.Tests
{
    public class DiagnoseTests : UiTest
    {
        /// <summary>
        /// Opens the diagnose dialog as the user does: the settings dialog's support link.
        /// </summary>
        private static void Diagnose(Action<Form> answer)
        {
            var dialog = ShowManager();
            var shown = false;
            Modal(() => Field<Button>(dialog, "_btnConfig").PerformClick(), form =>
            {
                // A dialog opened while an answer runs would get no answer of its own.
                if (form is DlgSettings)
                {
                    // Deferring with BeginInvoke lets this timer tick return first, so Modal's
                    // next tick sees the diagnose dialog. The settings dialog closes only after
                    // the diagnose dialog's modal loop has ended.
                    form.BeginInvoke(new Action(() =>
                    {
                        Call(form, "LlSupportClicked", form, null);
                        form.Close();
                    }));
                    return;
                }

                shown = true;
                answer(form);
                form.Close();
            });
            // Fails when only the settings dialog appeared, that is, when the support link opened
            // no further form.
            Assert.True(shown);
        }

        private static string Send(Form diagnose)
        {
            string message = null;
            Modal(() => Press(diagnose, "Senden"), box =>
            {
                message = MessageText(box);
                Press(box, "OK");
            });
            return message;
        }

        [Fact]
        public void DiagnoseData_ShowsTheLogsForEditing()
        {
            // The entry is written before the dialog opens, so it must already be in the log text
            // the dialog loads.
            LogManager.GetLogger(typeof(DiagnoseTests)).Error("Testfehler");
            Diagnose(diagnose =>
            {
                Assert.IsType<DlgDiagnose>(diagnose);
                var text = Field<TextBox>(diagnose, "_txtDiagnose");
                Assert.Contains("Testfehler", text.Text);
                Assert.Contains(LogManager.ErrorFile, text.Text);
                Assert.False(text.ReadOnly);
            });
        }

        [Fact]
        public void Send_UploadsTheEditedText_AndSaysWhenTheServerCannotBeReached()
        {
            var folder = Path.Combine(Temp, "uploads");
            var host = Process.Start(new ProcessStartInfo("mono", "DebugServiceHost.exe " + folder) { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                // Polls up to 100 times at 100 ms, about 10 seconds, until the host accepts
                // connections.
                for (var i = 0; i < 100 && !Listening(); i++)
                    Thread.Sleep(100);
                Diagnose(diagnose =>
                {
                    Field<TextBox>(diagnose, "_txtDiagnose").Text = "bearbeitete Diagnose";
                    Assert.Equal("Die Diagnosedaten wurden an den mivenia Support gesendet.", Send(diagnose));
                    var upload = Assert.Single(Directory.GetFiles(folder));
                    Assert.StartsWith(Environment.MachineName + "_", Path.GetFileName(upload));
                    Assert.Equal("bearbeitete Diagnose", File.ReadAllText(upload));

                    // With the host gone, the same dialog must report failure instead of success.
                    host.Kill();
                    host.WaitForExit();
                    Assert.StartsWith("Die Diagnosedaten konnten nicht gesendet werden.", Send(diagnose));
                });
            }
            finally
            {
                if (!host.HasExited)
                    host.Kill();
            }
        }

        private static bool Listening()
        {
            try
            {
                // Opening a connection is the whole check; a refused connection surfaces as
                // SocketException and means false.
                using (new TcpClient("localhost", 8091))
                    return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}
