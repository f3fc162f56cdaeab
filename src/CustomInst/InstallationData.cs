using System;
using System.IO;

namespace CustomInst
{
    /// <summary>
    /// Holds the values entered in frmInstallInputs for the install step and writes the setup log.
    /// </summary>
    public class InstallationData
    {
        public enum MsgType
        {
            Infomation,
            Warning,
            Error
        }

        public static string IPAddress = string.Empty;
        public static string SubNetMask = string.Empty;
        public static string DefaultGateWay = string.Empty;
        public static string InstitutionCode = string.Empty;
        public static string LdapUrl = string.Empty;

        private const string LogFileName = "CustomInst.log";

        /// <summary>
        /// Appends one line (time, type, source, message) to the log in Constants.Targetpath.
        /// </summary>
        /// <param name="source">Part that writes the line</param>
        /// <param name="message">Message</param>
        /// <param name="type">Message type</param>
        public static void WriteToLog(string source, string message, MsgType type)
        {
            Directory.CreateDirectory(Constants.Targetpath);
            string line = string.Format("{0:yyyy/MM/dd HH:mm:ss}\t{1}\t{2}\t{3}{4}", DateTime.Now, type, source, message, Environment.NewLine);
            File.AppendAllText(Path.Combine(Constants.Targetpath, LogFileName), line);
        }
    }
}
