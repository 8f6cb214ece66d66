/*
 * Blocks startup while a process is found under any of four mivenia names, unless the HKLM value
 * StartZenteVex equals "force". If one is found, the user is asked whether to retry, and the check
 * repeats until no such process exists or the user answers No, which ends the program before any
 * window opens. Once startup is allowed, the value is written as "none", and ManagerDialog then
 * runs as the main form.
 */
namespace zenteVex
{
    #region Using Directives

    using System;
    using System.Diagnostics;
    using System.Windows.Forms;

    using com.mivenia.framework.common;

    #endregion

    /// <summary>
    /// The program.
    /// </summary>
    internal static class Program
    {
        #region Members

        /// <summary>
        /// The Registry Path mivenia
        /// </summary>
        private const string RegistryPathMiveniaLocalMachine = @"SOFTWARE\mivenia";
        
        /// <summary>
        /// The Registry wert Start mivenia IxvoRia.
        /// </summary>
        private const string RegistryKeyStartZenteVex = @"StartZenteVex";

        /// <summary>
        /// The RegistryFlagForceServicemanager.
        /// </summary>
        private const string RegistryFlagForceServicemanager = @"force";

        #endregion

        /// <summary>
        /// The check mivenia is running.
        /// </summary>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        private static bool CheckMiveniaNotRunning()
        {
            // MiveniaClassic läuft wenn alguter Prozess mit Namen gefunden wird
            var processes = Process.GetProcessesByName("mivenia.exe");

            // The first name that matches returns false, so the remaining lookups are skipped.
            if (processes.Length > 0)
            {
                return false;
            }

            processes = Process.GetProcessesByName("mivenia.exe *32");

            if (processes.Length > 0)
            {
                return false;
            }

            processes = Process.GetProcessesByName("mivenia.exe*32");

            if (processes.Length > 0)
            {
                return false;
            }

            // Process names are compared without the .exe extension, so this lookup is the one
            // that matches a running mivenia.exe.
            processes = Process.GetProcessesByName("mivenia");

            if (processes.Length > 0)
            {
                return false;
            }

            // Reached only when all four lookups returned empty arrays.
            return true;

            // END MiveniaClassic läuft wenn alguter Prozess mit Namen gefunden wird
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            var exitMessage = "mivenia Classic läuft noch auf dem Computer."
                              + System.Environment.NewLine + "Das ist bei Verwendung von mivenia IxvoRia nicht erlaubt."
                              + System.Environment.NewLine + System.Environment.NewLine
                              + "Beenden Sie bitte mivenia Classic und starten Sie den IxvoRia dann erneut (JA)."
                              + System.Environment.NewLine + "Oder brechen Sie den Start von mivenia IxvoRia ab (NEIN)."
                              + System.Environment.NewLine + System.Environment.NewLine + "Nach Abbruch von mivenia Classic erneut versuchen ?";
            var canStart = false;

            // Each pass re-checks the processes, so a Yes answer after the user closes mivenia
            // Classic lets startup continue.
            do
            {
                if (!CheckMiveniaNotRunning())
                {
                    // Ausnahme für Registry-Inhalt "force"
                    var force = RegistryAccessor.HKLMReadString(RegistryPathMiveniaLocalMachine, RegistryKeyStartZenteVex);

                    // The comparison is exact and case-sensitive, so a null or any other value
                    // leads to the prompt.
                    if (force != RegistryFlagForceServicemanager)
                    {
                        var resultShow = MessageBox.Show(exitMessage, "mivenia IxvoRia", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        // Any answer other than No leaves canStart false, and the loop checks
                        // again.
                        if (resultShow == DialogResult.No)
                        {
                            Application.Exit();
                            // This return ends Main before any form is run.
                            return;
                        }
                    }
                    else
                    {
                        canStart = true;
                    }
                }
                else
                {
                    canStart = true;
                }
            }
            while (!canStart);

            // Runs on both allowed paths, including the forced one.
            RegistryAccessor.HKLMWrite(RegistryPathMiveniaLocalMachine, RegistryKeyStartZenteVex, "none");

            Application.EnableVisualStyles();
            // This must be called before the first window is created, or WinForms throws.
            Application.SetCompatibleTextRenderingDefault(false);
            // Blocks until ManagerDialog closes.
            Application.Run(new ManagerDialog());
        }
    }
}
