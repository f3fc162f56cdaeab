namespace CustomInst
{
    /// <summary>
    /// Values shared by the setup steps.
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// Folder that the setup log is written to; the main window sets it when Setup is clicked.
        /// </summary>
        public static string Targetpath = string.Empty;
    }
}
