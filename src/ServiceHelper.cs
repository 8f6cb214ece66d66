namespace zenteVex
{
    #region Using Directives

    using System.ServiceProcess;

    using Microsoft.Win32;

    #endregion

    /// <summary>
    /// The service helper.
    /// </summary>
    internal static class ServiceHelper
    {
        #region Constants

        /// <summary>
        /// The registry path of the services.
        /// </summary>
        private const string RegistryPathServices = "SYSTEM\\CurrentControlSet\\Services\\";

        #endregion

        #region Public Methods

        /// <summary>
        /// Sets the start type of the service where Windows keeps it: the DWORD "Start" of its key.
        /// </summary>
        /// <param name="serviceController">
        /// The service controller.
        /// </param>
        /// <param name="mode">
        /// The start mode.
        /// </param>
        public static void ChangeStartMode(ServiceController serviceController, ServiceStartMode mode)
        {
            using (var key = Registry.LocalMachine.OpenSubKey(RegistryPathServices + serviceController.ServiceName, true))
            {
                key.SetValue("Start", (int)mode, RegistryValueKind.DWord);
            }
        }

        #endregion
    }
}
