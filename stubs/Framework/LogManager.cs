// Stand-in for the maker's framework library (com.mivenia.framework.common): its logging, handed
// on to log4net, with one log file per level and a tracer for entering and leaving methods.
namespace com.mivenia.framework.common.logging
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;

    using log4net.Appender;
    using log4net.Core;
    using log4net.Filter;
    using log4net.Layout;
    using log4net.Repository.Hierarchy;

    /// <summary>
    /// A logger of the framework: the log4net logger interface.
    /// </summary>
    public interface ILog : log4net.ILog
    {
    }

    /// <summary>
    /// Hands out loggers, names the log files and counts, clears and configures them.
    /// </summary>
    public static class LogManager
    {
        /// <summary>
        /// The logger whose level ConfigureLogger sets is the parent of every logger handed out.
        /// </summary>
        private const string RootLoggerName = "com.mivenia";

        /// <summary>
        /// Each entry starts with its time; CountEntries counts the lines that do.
        /// </summary>
        private const string TimeFormat = "yyyy-MM-dd HH:mm:ss,fff";

        private static readonly Regex EntryStart = new Regex(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d,\d{3} ");

        private static readonly Hierarchy Repository = (Hierarchy)log4net.LogManager.CreateRepository(RootLoggerName);

        private static readonly string SettingsFile;

        static LogManager()
        {
            var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "mivenia", "zenteVex");
            SettingsFile = Path.Combine(folder, "loglevel.txt");
            LoggerPath = Path.Combine(folder, "Logs");
            Directory.CreateDirectory(LoggerPath);

            AddAppender(DebugFile, Level.Debug);
            AddAppender(InfoFile, Level.Info);
            AddAppender(WarningFile, Level.Warn);
            AddAppender(ErrorFile, Level.Error);
            Repository.Configured = true;

            ConfigureLogger(RootLoggerName, File.Exists(SettingsFile) ? File.ReadAllText(SettingsFile).Trim() : "INFO");
        }

        /// <summary>
        /// Gets or sets a value indicating whether tracers write to the debug file.
        /// </summary>
        public static bool IsTraceEnabled { get; set; }

        /// <summary>
        /// Gets the folder of the log files.
        /// </summary>
        public static string LoggerPath { get; private set; }

        /// <summary>
        /// Gets the file of the debug entries and the trace.
        /// </summary>
        public static string DebugFile
        {
            get { return Path.Combine(LoggerPath, "debug.log"); }
        }

        /// <summary>
        /// Gets the file of the info entries.
        /// </summary>
        public static string InfoFile
        {
            get { return Path.Combine(LoggerPath, "info.log"); }
        }

        /// <summary>
        /// Gets the file of the warnings.
        /// </summary>
        public static string WarningFile
        {
            get { return Path.Combine(LoggerPath, "warning.log"); }
        }

        /// <summary>
        /// Gets the file of the errors.
        /// </summary>
        public static string ErrorFile
        {
            get { return Path.Combine(LoggerPath, "error.log"); }
        }

        /// <summary>
        /// Gets the number of entries in the error file.
        /// </summary>
        public static int CountErrors
        {
            get { return CountEntries(ErrorFile); }
        }

        /// <summary>
        /// Gets the number of entries in the warning file.
        /// </summary>
        public static int CountWarnings
        {
            get { return CountEntries(WarningFile); }
        }

        /// <summary>
        /// Gets the number of entries in the info file.
        /// </summary>
        public static int CountInfos
        {
            get { return CountEntries(InfoFile); }
        }

        /// <summary>
        /// Gets a value indicating whether the debug file has anything in it.
        /// </summary>
        public static bool HasDebug
        {
            get { return File.Exists(DebugFile) && new FileInfo(DebugFile).Length > 0; }
        }

        /// <summary>
        /// Gets the logger for a type, below the framework's root logger.
        /// </summary>
        public static ILog GetLogger(Type type)
        {
            return new Log(Repository.GetLogger(RootLoggerName + "." + type.FullName));
        }

        /// <summary>
        /// Gets a tracer that writes entering the calling method now and leaving it when disposed,
        /// while tracing is enabled.
        /// </summary>
        public static IDisposable GetTracer(ILog log)
        {
            var method = new StackFrame(1).GetMethod();
            return new Tracer(method.DeclaringType.Name + "." + method.Name);
        }

        /// <summary>
        /// Sets the level (DEBUG, INFO, WARN or ERROR) below which the logger drops entries.
        /// </summary>
        public static void ConfigureLogger(string name, string level)
        {
            ((Logger)Repository.GetLogger(name)).Level = Repository.LevelMap[level];
        }

        /// <summary>
        /// Keeps the root logger's level for the next start.
        /// </summary>
        public static void StoreLogSettings()
        {
            File.WriteAllText(SettingsFile, ((Logger)Repository.GetLogger(RootLoggerName)).Level.Name);
        }

        /// <summary>
        /// Empties the debug file.
        /// </summary>
        public static void ClearDebug()
        {
            File.WriteAllText(DebugFile, string.Empty);
        }

        /// <summary>
        /// Empties the info file.
        /// </summary>
        public static void ClearInfo()
        {
            File.WriteAllText(InfoFile, string.Empty);
        }

        /// <summary>
        /// Empties the warning file.
        /// </summary>
        public static void ClearWarning()
        {
            File.WriteAllText(WarningFile, string.Empty);
        }

        /// <summary>
        /// Empties the error file.
        /// </summary>
        public static void ClearError()
        {
            File.WriteAllText(ErrorFile, string.Empty);
        }

        private static int CountEntries(string file)
        {
            return File.Exists(file) ? File.ReadLines(file).Count(line => EntryStart.IsMatch(line)) : 0;
        }

        private static void AddAppender(string file, Level level)
        {
            var appender = new FileAppender
                               {
                                   File = file,
                                   AppendToFile = true,
                                   LockingModel = new FileAppender.MinimalLock(),
                                   Layout = new PatternLayout("%date{" + TimeFormat + "} %-5level %logger - %message%newline")
                               };
            appender.AddFilter(new LevelMatchFilter { LevelToMatch = level });
            appender.AddFilter(new DenyAllFilter());
            appender.ActivateOptions();
            Repository.Root.AddAppender(appender);
        }

        /// <summary>
        /// A framework logger: log4net's logger implementation.
        /// </summary>
        private sealed class Log : LogImpl, ILog
        {
            public Log(ILogger logger)
                : base(logger)
            {
            }
        }

        /// <summary>
        /// Writes entering a method when made and leaving it when disposed.
        /// </summary>
        private sealed class Tracer : IDisposable
        {
            private readonly string _method;

            public Tracer(string method)
            {
                this._method = method;
                Write("Enter");
            }

            public void Dispose()
            {
                Write("Leave");
            }

            private void Write(string what)
            {
                if (IsTraceEnabled)
                {
                    File.AppendAllText(DebugFile, DateTime.Now.ToString(TimeFormat) + " TRACE " + what + " " + this._method + Environment.NewLine);
                }
            }
        }
    }
}
