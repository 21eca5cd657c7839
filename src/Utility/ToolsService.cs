using System;
using System.IO;

namespace ChartLyrics.Utility;

/// <summary>
/// Services shared by the program's windows
/// </summary>
public static class ToolsService {
    /// <summary>
    /// The options store. Each option is a file in the user's application-data folder, so it is
    /// kept across restarts.
    /// </summary>
    public static class OptionsManager {
        private static readonly string EmailAddressFile = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ChartLyrics", "EmailAddress.txt");

        /// <summary>
        /// E-mail address sent with a corrected lyric; empty when not set
        /// </summary>
        public static string EmailAddress {
            get => File.Exists(EmailAddressFile) ? File.ReadAllText(EmailAddressFile).Trim() : string.Empty;
            set {
                Directory.CreateDirectory(Path.GetDirectoryName(EmailAddressFile));
                File.WriteAllText(EmailAddressFile, value ?? string.Empty);
            }
        }
    }
}
