using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Reflection;
using System.Xml;
using CustomInst;

namespace WinSetupForCS7
{
    /// <summary>
    /// This class has the responsibility of creating the interface for this 
    /// PC Setup program.
    /// </summary>
    public class WinSetupForCS7 : Form
    {
        private IContainer components = null;

        private Button installButton;
        private Button cancelButton;
        private frmInstallInputs frmReadInputs;
        private frmInstallKim frmInstall;
        private bool isReadInputCancelled = false;

        [DllImport("user32.dll")]
        private extern static IntPtr SendMessage(HandleRef hWnd, uint Msg,
            IntPtr wParam, IntPtr lParam);

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.installButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();

            // 
            // installButton
            // 
            this.installButton.Location = new System.Drawing.Point(23, 12);
            this.installButton.Name = "installButton";
            this.installButton.Size = new System.Drawing.Size(100, 50);
            this.installButton.TabIndex = 0;
            this.installButton.Text = "Setup";
            this.installButton.UseVisualStyleBackColor = true;
            this.installButton.Click += new System.EventHandler(this.installButton_Click);

            // cancelButton
            this.cancelButton.Location = new System.Drawing.Point(156, 12);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 50);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Close";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);

            // WinSetupForCS7
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 78);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.installButton);
            this.Name = "WinSetupForCS7";
            this.Text = "CS-7 set up for Windows 7";
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// This is the default constructor for this window which implements the 
        /// information documented in the comment block for the class.
        /// </summary> 
        public WinSetupForCS7()
        {
            InitializeComponent();
            this.installButton.FlatStyle = FlatStyle.System;
            // Reading Handle creates the native button, which must exist before the shield message
            // is sent.
            HandleRef hwnd = new HandleRef(this.installButton, this.installButton.Handle);
            uint BCM_SETSHIELD = 0x160C;
            // BCM_SETSHIELD with lParam 1 shows the elevation shield; it needs the
            // FlatStyle.System set above to be drawn.
            SendMessage(hwnd, BCM_SETSHIELD, new IntPtr(0), new IntPtr(1));

            //Check the OS version to initialize the button.
            if (Environment.OSVersion.Version.Major < 6)
            {
                installButton.Enabled = false;
            }
            // Copies the form's own Enabled state, which is true while the form is usable, so
            // Close stays available.
            cancelButton.Enabled = this.Enabled;

            //Check whether the current user has administrative privileges
            WindowsIdentity windowsIdentity = WindowsIdentity.GetCurrent();
            WindowsPrincipal windowsPrincipal = new WindowsPrincipal(windowsIdentity);
            Trace.WriteLine("User Name is" + windowsPrincipal.Identity.Name);
            Trace.WriteLine("Administrators Principal is " + windowsPrincipal.IsInRole(WindowsBuiltInRole.Administrator));
            Trace.WriteLine("Users Principal is " + windowsPrincipal.IsInRole(WindowsBuiltInRole.User));
            // Only the role check decides this; the button is disabled and the message shown, but
            // the window stays open.
            if (!windowsPrincipal.IsInRole(WindowsBuiltInRole.Administrator))
            {
                installButton.Enabled = false;
                MessageBox.Show("Administrative privileges is needed.");
            }
        }


        /// <summary>
        /// This is the event handler method for the install button which implements the 
        /// information documented in the comment block for the method.
        /// </summary> 
        /// <param name="sender">The calling object</param> 
        /// <param name="e">Event arguments</param> 
        private void installButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Must be set before the config is read and before the input and install dialogs,
                // which may use it.
                Constants.Targetpath = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                // Throws when the embedded config is missing or unreadable, so no dialog opens;
                // the catch below shows the message.
                ReadConfigXML();

                frmReadInputs = new frmInstallInputs();
                frmReadInputs.cancelInstallationEvent +=
                    new frmInstallInputs.CancelInstallation(this.CancelReadInput);
                // Disabled before the modal dialog and never enabled again, so setup runs at most
                // once per window.
                installButton.Enabled = false;
                frmReadInputs.ShowDialog();

                // Set by the cancel event from the input dialog; closing that dialog any other way
                // goes on to the install.
                if (!this.isReadInputCancelled)
                {
                    InstallationData.WriteToLog("CustomInst", "Start Unitea PC settings", InstallationData.MsgType.Infomation);
                    frmInstall = new frmInstallKim();
                    frmInstall.ExecutionCompletedEvent +=
                        new frmInstallKim.ExecutionCompleted(this.ExecutionCompleted);
                    frmInstall.ShowDialog();
                    InstallationData.WriteToLog("CustomInst", "End Unitea PC settings", InstallationData.MsgType.Infomation);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "Installation Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on success, cancel and error, so Close is always available afterwards.
                cancelButton.Enabled = this.Enabled;
            }
        }

        /// <summary>
        /// Method used to Read the Configuration File 
        /// and Loads Its Stored Setting
        /// </summary>        
        private void ReadConfigXML()
        {
            try
            {
                // The resource name is the CustomInst namespace plus the file name, so moving or
                // renaming the file breaks the lookup.
                string configResource = string.Format("{0}.{1}", "CustomInst", "Configuration.xml");
                Assembly assembly = this.GetType().Assembly;
                Stream configStream = assembly.GetManifestResourceStream(configResource);

                if (configStream != null)
                {
                    using (StreamReader configReader = new StreamReader(configStream))
                    {
                        XmlDocument configDoc = new XmlDocument();
                        // A null resolver stops the document from loading external entities or
                        // DTDs.
                        configDoc.XmlResolver = null;
                        configDoc.Load(configReader);
                        ReadXML.ConfigXML = configDoc;
                        ReadXML.SetConfigXML();
                    }
                }
                else
                {
                    throw new Exception("Config file is Null.");
                }
            }
            catch (Exception)
            {
                // Any failure, including the missing-resource case above, is replaced by this
                // generic message and the inner detail is lost.
                throw new Exception("Error while reading the config file.");
            }
        }

        private void ExecutionCompleted(InstallStatus status)
        {
        }


        private void CancelReadInput()
        {
            // The flag is never cleared, so it stays set for this window's lifetime.
            this.isReadInputCancelled = true;
        }

        /// <summary>
        /// This is the event handler method for the cancel button which implements the 
        /// information documented in the comment block for the method.
        /// </summary> 
        /// <param name="sender">The calling object</param> 
        /// <param name="e">Event arguments</param> 
        private void cancelButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception exp)
            {
                Trace.WriteLine(exp.ToString());
            }
        }
    }
}
