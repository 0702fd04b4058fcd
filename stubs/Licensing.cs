// Stands in for the licensing library the configuration advisor checks its licence with (a licence
// server behind it). This one ALWAYS REFUSES: Check raises OnAuthorizationFailed, whatever the host
// says, and nothing makes it pass. It is a library the program references, not a command.
using System;
using System.Collections.Generic;
using System.IO;

namespace Stubs.Licensing
{
    public delegate void LicensingEventHandler(EventArgs e);
    public delegate void LicensingErrorHandler(Exception ex);

    public enum LicenseType { Eval }

    public class HostApplicationOwner
    {
    }

    public class HostApplicationFeature
    {
        public string Name { get; set; }
        public string Version { get; set; }
    }

    /// <summary>
    /// What a host application tells the licensing workflow about itself.
    /// </summary>
    public interface IHostApplication
    {
        string HostApplicationName { get; set; }
        string HostApplicationType { get; set; }
        Guid HostApplicationID { get; }
        string EID { get; set; }
        string HostApplicationAlias { get; set; }
        string LicenseFile { get; set; }
        int ActionsDone { get; set; }
        int ActionsRemaining { get; set; }
        DateTime? ExpirationDate { get; set; }
        HostApplicationOwner HostAppOwner { get; set; }
        List<HostApplicationFeature> HostFeatures { get; set; }
        bool HasLicenseFile { get; }
    }

    public interface ILicensingFlow : IDisposable
    {
        event LicensingEventHandler OnAuthorizationPassed;
        event LicensingEventHandler OnAuthorizationFailed;
        event LicensingEventHandler OnReadyToStart;
        event LicensingErrorHandler OnAuthorizationFailedError;
        void Check(LicenseType type);
    }

    public class LicensingWorkFlow : ILicensingFlow
    {
        public event LicensingEventHandler OnAuthorizationPassed;
        public event LicensingEventHandler OnAuthorizationFailed;
        public event LicensingEventHandler OnReadyToStart;
        public event LicensingErrorHandler OnAuthorizationFailedError;

        private IHostApplication _host;

        public LicensingWorkFlow(IHostApplication host)
        {
            _host = host;
        }

        /// <summary>
        /// There is no licence server here, so every check is refused.
        /// </summary>
        public void Check(LicenseType type)
        {
            if (OnAuthorizationFailed != null)
            {
                OnAuthorizationFailed(EventArgs.Empty);
            }
        }

        public void Dispose()
        {
            _host = null;
        }
    }

    public static class LicensingLog
    {
        /// <summary>
        /// Appends the exception to the file in the temporary folder and gives back its path.
        /// </summary>
        public static void WriteLog(string file, Exception ex, out string path)
        {
            path = Path.Combine(Path.GetTempPath(), file);
            File.AppendAllText(path, DateTime.Now + " " + ex + Environment.NewLine);
        }
    }
}
