/*
 * Sets a static IPv4 address, subnet mask and default gateway from InstallationData once the form
 * is shown, by running netsh against the first active adapter that is neither loopback nor tunnel.
 * The outcome goes to lblStatus, to the setup log through InstallationData.WriteToLog, and to any
 * ExecutionCompletedEvent handler. The InstallationData fields must be filled before the form is
 * shown. OK stays disabled until the step ends, success or failure, and then closes the form.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;


namespace CustomInst
{
    public partial class frmInstallKim : Form
    {
        public frmInstallKim()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Form Shown Event: applies the stored IP settings and reports the outcome.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void formShown(object sender, EventArgs e)
        {
            InstallStatus status = InstallStatus.Success;
            lblStatus.Text = "Applying the IP address settings...";
            // Refresh repaints the label at once, because the rest of the handler blocks the UI
            // thread until netsh ends.
            lblStatus.Refresh();
            // First throws when no adapter matches, and that lands in the catch below as a
            // Failure.
            try
            {
                // The same adapter as frmInstallInputs.formLoad reads: the first one that is Up and
                // is neither loopback nor tunnel.
                NetworkInterface adapter = NetworkInterface.GetAllNetworkInterfaces().First(ni =>
                    ni.OperationalStatus == OperationalStatus.Up &&
                    ni.NetworkInterfaceType != NetworkInterfaceType.Loopback &&
                    ni.NetworkInterfaceType != NetworkInterfaceType.Tunnel);

                string arguments = string.Format("interface ip set address name=\"{0}\" static {1} {2} {3}",
                    adapter.Name, InstallationData.IPAddress, InstallationData.SubNetMask, InstallationData.DefaultGateWay);
                ProcessStartInfo startInfo = new ProcessStartInfo("netsh", arguments);
                startInfo.UseShellExecute = false;
                startInfo.CreateNoWindow = true;
                startInfo.RedirectStandardOutput = true;
                using (Process netsh = Process.Start(startInfo))
                {
                    // Output is read to the end before WaitForExit, so a full output pipe cannot
                    // stall both processes.
                    string output = netsh.StandardOutput.ReadToEnd();
                    netsh.WaitForExit();
                    if (netsh.ExitCode != 0)
                    {
                        // A non-zero exit code is turned into an exception, so it takes the same
                        // report-and-log path as any other error.
                        throw new Exception(string.Format("netsh {0} exited with {1}. {2}", arguments, netsh.ExitCode, output.Trim()));
                    }
                }
                lblStatus.Text = string.Format("The IP address settings are applied to {0}.", adapter.Name);
                InstallationData.WriteToLog("frmInstallKim", lblStatus.Text, InstallationData.MsgType.Infomation);
            }
            catch (Exception ex)
            {
                status = InstallStatus.Failure;
                lblStatus.Text = "The IP address settings failed: " + ex.Message;
                InstallationData.WriteToLog("frmInstallKim", lblStatus.Text, InstallationData.MsgType.Error);
            }
            // OK is enabled on both outcomes, before the event is raised.
            btnOK.Enabled = true;

            // Handlers get Success or Failure; with no handler the form still works.
            if (this.ExecutionCompletedEvent != null)
                ExecutionCompletedEvent(status);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public delegate void ExecutionCompleted(InstallStatus status);
        public event ExecutionCompleted ExecutionCompletedEvent;
    }
}
