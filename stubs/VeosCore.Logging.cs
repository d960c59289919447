// Stands in for torneTec.Veos.Libraries.VeosCore.Logging (the maker's log library): a log file that appends real lines to a real file.
using System;
using System.IO;

namespace torneTec.Veos.Libraries.VeosCore.Logging
{
    /// <summary>A log that takes lines.</summary>
    public interface ILog
    {
        /// <summary>Writes one line.</summary>
        void WriteLine(string message);
    }

    /// <summary>A log kept in a file.</summary>
    public interface ILogFile
    {
    }

    /// <summary>A log file appending lines.</summary>
    public class LogFile : ILog, ILogFile
    {
        private readonly string filePath;
        private readonly object syncRoot = new object();

        /// <summary>Creates the log at <paramref name="filePath" /> (and its directory).</summary>
        public LogFile(string filePath)
        {
            this.filePath = Path.GetFullPath(filePath);
            Directory.CreateDirectory(Path.GetDirectoryName(this.filePath));
        }

        /// <inheritdoc />
        public void WriteLine(string message)
        {
            lock (syncRoot)
            {
                File.AppendAllText(filePath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + message + System.Environment.NewLine);
            }
        }
    }
}
