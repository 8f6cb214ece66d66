/*
 * Gives every UI test its own environment and helpers to reach into the forms. The static
 * constructor points Mono's registry and the XDG data and config folders into a fresh temporary
 * folder. The instance constructor resets registry keys, settings and logs, and Dispose closes
 * leftover forms and ends leftover processes. Modal answers modal dialogs from a timer, so a test
 * can drive them in a straight line. Tests run one at a time because they share the registry, the
 * logs, the open forms and the current folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using com.mivenia.framework.common.logging;
using Microsoft.Win32;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace zenteVex.Tests
{
    /// <summary>
    /// Each test starts with no mivenia keys, no services, empty logs and the default settings, in a
    /// registry, data and settings store of its own; it ends the processes and closes the forms it left.
    /// </summary>
    public abstract class UiTest : IDisposable
    {
        protected const string Mivenia = @"SOFTWARE\mivenia";
        protected const string Services = @"SYSTEM\CurrentControlSet\Services\";
        /// <summary>
        /// Index N in both arrays is the same service; only index 0 has an exe name that differs
        /// from its service name.
        /// </summary>
        protected static readonly string[] ServiceNames = { "miveniaService", "miveniaImportHelperService", "miveniaTaggingService", "miveniaWebSurrogateService" };
        protected static readonly string[] ExeNames = { "miveniaWebService", "miveniaImportHelperService", "miveniaTaggingService", "miveniaWebSurrogateService" };
        protected static readonly string Root = FindRoot(AppDomain.CurrentDomain.BaseDirectory);
        protected static readonly string ServiceFolder = Path.Combine(Root, "stubs", "service", "bin");
        protected static readonly string Temp = Path.Combine(Path.GetTempPath(), "zenteVex.Tests");

        private readonly List<Process> _processes = new List<Process>();

        static UiTest()
        {
            if (Directory.Exists(Temp))
                Directory.Delete(Temp, true);
            // Set before any registry or settings access, so that Mono reads and writes these
            // under Temp.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Temp, "registry"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Temp, "data"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Temp, "config"));
            // Mono finds a managed sc.exe only in the current folder.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        }

        protected UiTest()
        {
            // The false argument lets a missing key pass without an exception.
            Registry.LocalMachine.DeleteSubKeyTree(Mivenia, false);
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Wow6432Node\mivenia", false);
            foreach (var name in ServiceNames)
                Registry.LocalMachine.DeleteSubKeyTree(Services + name, false);
            // These static properties outlive a test, so they are set back to their defaults here.
            ManagerDialog.PropertiesDiagnoseLevel = "Informationen";
            ManagerDialog.PropertiesDeleteLogfilesAtStart = false;
            LogManager.ClearDebug();
            LogManager.ClearInfo();
            LogManager.ClearWarning();
            LogManager.ClearError();
        }

        public void Dispose()
        {
            // The list is copied first because disposing a form removes it from
            // Application.OpenForms.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            // Besides the processes this test started, every process under a service exe name is
            // ended, whether it was started as a service or directly.
            foreach (var process in _processes.Concat(ExeNames.SelectMany(Process.GetProcessesByName)))
            {
                if (!process.HasExited)
                    process.Kill();
                process.WaitForExit();
            }
        }

        private static string FindRoot(string folder)
        {
            // Walks up the parent folders until one holds a stubs folder. The trailing slash is
            // trimmed because GetDirectoryName of a path ending in a slash returns that same
            // folder.
            return Directory.Exists(Path.Combine(folder, "stubs")) ? folder : FindRoot(Path.GetDirectoryName(folder.TrimEnd('/')));
        }

        /// <summary>
        /// Starts the stand-in service under the name, as a process of that name.
        /// </summary>
        protected Process StartProcess(string name)
        {
            var bin = Path.Combine(Temp, "bin");
            Directory.CreateDirectory(bin);
            var file = Path.Combine(bin, name);
            // The copy gets the requested name so that Process.GetProcessesByName finds it under
            // that name; it is copied once and then reused.
            if (!File.Exists(file))
                File.Copy(Path.Combine(ServiceFolder, "miveniaWebService.exe"), file);
            var process = Process.Start(new ProcessStartInfo(file) { UseShellExecute = false });
            // Tracked so that Dispose ends it even under a name that is not in ExeNames.
            _processes.Add(process);
            return process;
        }

        /// <summary>
        /// Registers a service as sc.exe does, with the stand-in service's exe as its ImagePath.
        /// </summary>
        protected static void Install(int row)
        {
            using (var key = Registry.LocalMachine.CreateSubKey(Services + ServiceNames[row]))
                key.SetValue("ImagePath", Path.Combine(ServiceFolder, ExeNames[row] + ".exe"));
        }

        protected static ManagerDialog ShowManager()
        {
            var dialog = new ManagerDialog();
            dialog.Show();
            Application.DoEvents();
            return dialog;
        }

        protected static T Field<T>(object owner, string name)
        {
            // Only private instance fields declared on the runtime type are found; an unknown name
            // makes GetField return null and the call throw.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        protected static object Call(object owner, string name, params object[] args)
        {
            // A Type owner selects a static method of that type, invoked with no instance.
            // DeclaredOnly excludes inherited methods.
            var type = owner as Type ?? owner.GetType();
            return type.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly).Invoke(owner is Type ? null : owner, args);
        }

        protected static Color Light(object owner, string pictureBox)
        {
            // The colour is sampled at pixel (8, 8), so the image must be a Bitmap at least 9
            // pixels wide and high.
            return ((Bitmap)Field<PictureBox>(owner, pictureBox).Image).GetPixel(8, 8);
        }

        protected static string MessageText(Form messageBox)
        {
            return Field<string>(messageBox, "msgbox_text");
        }

        protected static void Press(Form form, string text)
        {
            // First throws when no button at any depth has exactly that text.
            All(form).OfType<Button>().First(b => b.Text == text).PerformClick();
        }

        protected static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (var grandChild in All(child))
                    yield return grandChild;
            }
        }

        /// <summary>
        /// Runs open, handing each modal dialog it shows, in turn, to answer, which must close it.
        /// </summary>
        protected static void Modal(Action open, Action<Form> answer)
        {
            // Forms already open before the call count as seen, so only new forms reach answer.
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var before = seen.Count;
            Exception error = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                // The timer keeps ticking inside the dialog's own message loop, and each tick
                // hands over at most one new visible form.
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !seen.Contains(f));
                if (form == null)
                    return;
                seen.Add(form);
                try
                {
                    answer(form);
                }
                catch (Exception ex)
                {
                    // Only the first exception is kept. Closing the form ends its modal loop, so
                    // open can return and the error can be rethrown afterwards.
                    error = error ?? ex;
                    form.Close();
                }
            };
            timer.Start();
            try
            {
                open();
            }
            finally
            {
                timer.Dispose();
            }

            // Application.Exit leaves a quit message behind; it must not end the next dialog.
            Application.DoEvents();
            if (error != null)
                throw error;
            Xunit.Assert.True(seen.Count > before, "No dialog was shown.");
        }
    }
}
