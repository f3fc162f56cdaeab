/*
 * Runs the WinSetupForCS7 main window through its paths: opening, a non-administrator start,
 * closing, a full setup, a netsh failure, a cancelled input dialog and a missing configuration.
 * NextOnInputs and OkOnInstall act on the frmInstallInputs and frmInstallKim forms as they come up
 * and record what those forms show into fields. The asserts on those fields, on the setup log and
 * on netsh.log in home run after the UI run. The address values checked are the ones the input
 * dialog comes up with; the tests type none.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CustomInst;
using Xunit;

namespace WinSetupForCS7.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own home and reads only
        /// its own log files.
        /// </summary>
        private readonly string home = Ui.NewHome();
        /// <summary>
        /// These are written inside the UI run and checked after it.
        /// </summary>
        private string inputCaption, ipAddress, subnetMask, gateway, installStatus;

        /// <summary>
        /// A main window whose own assembly (this test assembly) holds no Configuration.xml.
        /// </summary>
        private class WindowWithoutConfig : WinSetupForCS7 { }

        /// <summary>
        /// These libc calls change the process's effective and file-system user IDs.
        /// </summary>
        [DllImport("libc")]
        private static extern int seteuid(uint euid);

        [DllImport("libc")]
        private static extern int setfsuid(uint fsuid);

        /// <summary>
        /// Any form other than frmInstallInputs is left alone and gives false. Otherwise the
        /// caption and the three address fields are recorded as the dialog shows them, and then
        /// Next is clicked.
        /// </summary>
        private bool NextOnInputs(Form form)
        {
            if (!(form is frmInstallInputs))
                return false;
            inputCaption = form.Text;
            ipAddress = Ui.Find<Control>(form, "IPAddress").Text;
            subnetMask = Ui.Find<Control>(form, "subnetMask").Text;
            gateway = Ui.Find<Control>(form, "Gateway").Text;
            Ui.Click(form, "btnNext");
            return true;
        }

        private bool OkOnInstall(Form form)
        {
            // The form is also skipped while OK is still disabled, so the recorded status is the
            // final one that formShown sets.
            if (!(form is frmInstallKim) || !Ui.Find<Button>(form, "btnOK").Enabled)
                return false;
            installStatus = Ui.Find<Label>(form, "lblStatus").Text;
            Ui.Click(form, "btnOK");
            return true;
        }

        /// <summary>
        /// A missing log gives an empty array, so the cancel test can assert that nothing was
        /// logged.
        /// </summary>
        private string[] SetupLog()
        {
            string log = Path.Combine(home, "CustomInst.log");
            return File.Exists(log) ? File.ReadAllLines(log) : new string[0];
        }

        [Fact]
        public void MainWindowComesUpWithBothButtonsUsable()
        {
            Ui.Run(() =>
            {
                using (WinSetupForCS7 window = new WinSetupForCS7())
                {
                    window.Show();
                    Assert.Equal("CS-7 set up for Windows 7", window.Text);
                    Assert.True(Ui.Find<Button>(window, "installButton").Enabled);
                    Assert.True(Ui.Find<Button>(window, "cancelButton").Enabled);
                }
            });
        }

        [Fact]
        public void NonAdministratorGetsTheMessageAndADisabledSetup()
        {
            string message = null;
            Ui.Run(() =>
            {
                WinSetupForCS7 window = null;
                // Mono maps the administrator role to root: the window is built as nobody, who
                // keeps root's file access, once the display is open (GTK refuses to start setuid).
                Application.DoEvents();
                seteuid(65534);
                setfsuid(0);
                try
                {
                    Ui.Drive(() => window = new WinSetupForCS7(), form =>
                    {
                        message = Ui.AnswerMessageBox(form);
                        return true;
                    });
                }
                finally
                {
                    // Root is restored in finally even when the construction throws, so the rest
                    // of the test and later tests run as root.
                    seteuid(0);
                }
                using (window)
                {
                    window.Show();
                    // After the message, only Setup is disabled; Close stays usable.
                    Assert.False(Ui.Find<Button>(window, "installButton").Enabled);
                    Assert.True(Ui.Find<Button>(window, "cancelButton").Enabled);
                }
            });

            Assert.Equal("Administrative privileges is needed.", message);
        }

        [Fact]
        public void CloseEndsTheMainWindow()
        {
            Ui.Run(() =>
            {
                // No using here, because the Cancel click is expected to dispose the window
                // itself.
                WinSetupForCS7 window = new WinSetupForCS7();
                window.Show();
                Ui.Click(window, "cancelButton");
                Assert.True(window.IsDisposed);
            });
        }

        [Fact]
        public void SetupAppliesTheEnteredAddressAndLogsTheInstall()
        {
            Ui.Run(() =>
            {
                using (WinSetupForCS7 window = new WinSetupForCS7())
                {
                    window.Show();
                    // The two handlers answer the input dialog and then the install form, in that
                    // order.
                    Ui.Drive(() => Ui.Click(window, "installButton"), NextOnInputs, OkOnInstall);
                }
            });

            Assert.Equal("CS-7 PC Settings - 1.0", inputCaption);
            Assert.Equal(new[] { "192.168.20.90", "255.255.255.0", "192.168.20.1" }, new[] { ipAddress, subnetMask, gateway });
            Assert.Equal(new[] { "192.168.20.90", "255.255.255.0", "192.168.20.1" },
                new[] { InstallationData.IPAddress, InstallationData.SubNetMask, InstallationData.DefaultGateWay });
            Assert.StartsWith("The IP address settings are applied to ", installStatus);
            // Single requires exactly one netsh call, and that call must carry the three entered
            // values in address, mask, gateway order.
            string request = File.ReadAllLines(Path.Combine(home, "netsh.log")).Single();
            Assert.Matches("^interface ip set address name=.+ static 192.168.20.90 255.255.255.0 192.168.20.1$", request);
            string[] log = SetupLog();
            // There are exactly three lines: the start line, the frmInstallKim result, and the end
            // line.
            Assert.Equal(3, log.Length);
            Assert.EndsWith("Infomation\tCustomInst\tStart Unitea PC settings", log[0]);
            Assert.Contains("Infomation\tfrmInstallKim\tThe IP address settings are applied to ", log[1]);
            Assert.EndsWith("Infomation\tCustomInst\tEnd Unitea PC settings", log[2]);
        }

        [Fact]
        public void FailingNetshIsReportedAndLoggedAndCloseStillWorks()
        {
            // With NETSH_LOG pointing into a folder that does not exist, the test expects netsh to
            // exit with 1.
            Environment.SetEnvironmentVariable("NETSH_LOG", Path.Combine(home, "missing", "netsh.log"));
            Ui.Run(() =>
            {
                WinSetupForCS7 window = new WinSetupForCS7();
                window.Show();
                Ui.Drive(() => Ui.Click(window, "installButton"), NextOnInputs, OkOnInstall);
                // Cancel must still close the window after a failed install.
                Ui.Click(window, "cancelButton");
                Assert.True(window.IsDisposed);
            });

            Assert.StartsWith("The IP address settings failed: netsh interface ip set address", installStatus);
            Assert.Contains("exited with 1", installStatus);
            Assert.Contains(SetupLog(), line => line.Contains("Error\tfrmInstallKim\tThe IP address settings failed"));
        }

        [Fact]
        public void CancelClosesTheInputDialogAndNothingIsInstalled()
        {
            Ui.Run(() =>
            {
                using (WinSetupForCS7 window = new WinSetupForCS7())
                {
                    window.Show();
                    Ui.Drive(() => Ui.Click(window, "installButton"), form =>
                    {
                        if (!(form is frmInstallInputs))
                            return false;
                        Ui.Click(form, "btnCancel");
                        return true;
                    });
                }
            });

            // Cancelling the input dialog leaves no log lines and no netsh call.
            Assert.Empty(SetupLog());
            Assert.False(File.Exists(Path.Combine(home, "netsh.log")));
        }

        [Fact]
        public void MissingConfigShowsTheReadErrorInsteadOfTheDialog()
        {
            string message = null;
            Ui.Run(() =>
            {
                // WindowWithoutConfig finds no Configuration.xml in its assembly, so Setup shows
                // the read error and the input dialog never opens.
                using (WinSetupForCS7 window = new WindowWithoutConfig())
                {
                    window.Show();
                    Ui.Drive(() => Ui.Click(window, "installButton"), form =>
                    {
                        message = Ui.AnswerMessageBox(form);
                        return true;
                    });
                    Assert.True(Ui.Find<Button>(window, "cancelButton").Enabled);
                }
            });

            Assert.Equal("Error while reading the config file.", message);
        }
    }
}
