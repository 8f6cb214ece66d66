// Stand-in for the Windows service control manager (System.ServiceProcess), with only the members
// zenteVex calls. A service is installed when HKLM\SYSTEM\CurrentControlSet\Services\<name> has an
// ImagePath; it runs while a process of that file's name runs. Status is read once and kept until
// Refresh, as the service control manager's is.
namespace System.ServiceProcess
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Threading;

    using Microsoft.Win32;

    /// <summary>
    /// The states of a service.
    /// </summary>
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4,
        ContinuePending = 5,
        PausePending = 6,
        Paused = 7
    }

    /// <summary>
    /// The start types of a service, as the DWORD "Start" of its key holds them.
    /// </summary>
    public enum ServiceStartMode
    {
        Automatic = 2,
        Manual = 3,
        Disabled = 4
    }

    /// <summary>
    /// Thrown when a service does not reach the awaited state in time.
    /// </summary>
    public class TimeoutException : SystemException
    {
        public TimeoutException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// Reads, starts and stops one service.
    /// </summary>
    public class ServiceController
    {
        private ServiceControllerStatus? _status;

        /// <summary>
        /// Gets or sets the name of the service.
        /// </summary>
        public string ServiceName { get; set; }

        /// <summary>
        /// Gets the state: Running while a process of the ImagePath's file name runs. It is kept from
        /// the first read until Refresh.
        /// </summary>
        public ServiceControllerStatus Status
        {
            get
            {
                if (this._status == null)
                {
                    this._status = this.Processes().Length > 0 ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped;
                }

                return this._status.Value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the service can be stopped: while it runs.
        /// </summary>
        public bool CanStop
        {
            get { return this.Status == ServiceControllerStatus.Running; }
        }

        /// <summary>
        /// Forgets the kept state, so that the next read of Status asks again.
        /// </summary>
        public void Refresh()
        {
            this._status = null;
        }

        /// <summary>
        /// Starts the ImagePath.
        /// </summary>
        public void Start()
        {
            Process.Start(new ProcessStartInfo(this.ImagePath()) { UseShellExecute = false }).Dispose();
        }

        /// <summary>
        /// Ends the processes of the service.
        /// </summary>
        public void Stop()
        {
            foreach (var process in this.Processes())
            {
                process.Kill();
                process.WaitForExit();
            }
        }

        /// <summary>
        /// Waits until the service reaches the state, asking again each time.
        /// </summary>
        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            var watch = Stopwatch.StartNew();
            this.Refresh();
            while (this.Status != desiredStatus)
            {
                if (watch.Elapsed > timeout)
                {
                    throw new TimeoutException("Time out has expired and the operation has not been completed.");
                }

                Thread.Sleep(100);
                this.Refresh();
            }
        }

        private string ImagePath()
        {
            using (var key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\" + this.ServiceName))
            {
                var imagePath = key == null ? null : key.GetValue("ImagePath") as string;
                if (string.IsNullOrEmpty(imagePath))
                {
                    throw new InvalidOperationException(
                        "Cannot open " + this.ServiceName + " service on computer '.'.",
                        new Win32Exception(1060, "The specified service does not exist as an installed service"));
                }

                return imagePath;
            }
        }

        private Process[] Processes()
        {
            return Process.GetProcessesByName(Path.GetFileNameWithoutExtension(this.ImagePath()));
        }
    }
}
