/*
 * A setup form collects an IPv4 address, subnet mask and default gateway, plus an optional URL and
 * institution code pair, and stores them in InstallationData once they pass validation. On load it
 * reads the first active adapter's settings, but those values fill the fields only when the DEBUG
 * environment variable is "1"; otherwise fixed defaults are shown. Next runs ValidateInputData,
 * which calls IsIPValid with the regex built in formLoad, so validation depends on Load having run
 * first. Cancel raises cancelInstallationEvent before closing.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;


namespace CustomInst
{
    public partial class frmInstallInputs : Form
    {
        //Regular Expression pattern for IPaddress.
        private string IPAddressPattern = @"^([1-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])(\.([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])){3}$";
        public frmInstallInputs()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Form Load Event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void formLoad(System.Object sender, System.EventArgs e)
        {
            this.BringToFront();
            //Assign caption to form.
            AssignTextToControls();

            IPAddress.Focus();

            // Only Cancel and Next are usable on this screen; Print and Exit have empty handlers
            // below.
            btnPrint.Enabled = false;
            btnExit.Enabled = false;
            btnCancel.Enabled = true;
            btnNext.Enabled = true;

            ValidateIPAddress = new Regex(IPAddressPattern);

            NetworkInterface[] ni = NetworkInterface.GetAllNetworkInterfaces();

            // These defaults are shown whenever DEBUG is not exactly "1", whatever the machine's
            // real configuration is.
            string tmpIP = "192.168.20.90";
            string tmpSubnet = "255.255.255.0";
            string tmpGateway = "192.168.20.1";

            // These stay empty if no adapter qualifies or it has no IPv4 address; in debug mode
            // the fields are then blank and fail IsIPValid.
            string actualIPAddress = "";
            string actualSubnetMask = "";
            string actualGateway = "";

            // インターフェース情報を出力する
            foreach (NetworkInterface adapter in ni)
            {
                // インターフェースが使用可能状態、かつ、自身ではないことを確認
                if (adapter.OperationalStatus == OperationalStatus.Up &&
                    adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback &&
                    adapter.NetworkInterfaceType != NetworkInterfaceType.Tunnel)
                {

                    // IPアドレスなどのプロパティを取得する
                    IPInterfaceProperties ip = adapter.GetIPProperties();
                    if (ip != null)
                    {
                        // 有効なユニキャストアドレスを表示する
                        foreach (UnicastIPAddressInformation address in ip.UnicastAddresses)
                        {
                            // IPv4アドレスのみを表示する
                            if (address.Address.AddressFamily == AddressFamily.InterNetwork)
                            {
                                Console.WriteLine("ユニキャストアドレス:{0}",address.Address);
                                Console.WriteLine("IPv4マスク:{0}",address.IPv4Mask);
                                // Only the first IPv4 unicast address and its mask are kept,
                                // because the loop breaks at once. IPv6 entries are skipped.
                                actualIPAddress = address.Address.ToString();
                                actualSubnetMask = address.IPv4Mask.ToString();
                                break;
                            }
                        }

                        // DNSアドレスを表示する
                        foreach (IPAddress dnsAddress in ip.DnsAddresses)
                        {
                            Console.WriteLine("DNS:{0}" , dnsAddress.ToString());
                        }

                        // DHCPアドレスを表示する
                        foreach (IPAddress dhcpAddress in ip.DhcpServerAddresses)
                        {
                            Console.WriteLine("DHCP:{0}" , dhcpAddress.ToString());
                        }

                        // デフォルトゲートウェイを表示する
                        foreach (GatewayIPAddressInformation gateway in ip.GatewayAddresses)
                        {
                            Console.WriteLine("Gateway:{0}",gateway.Address);
                            // The first gateway entry is taken whatever its address family, so it
                            // can be an IPv6 address, which the IPv4 regex later rejects.
                            actualGateway = gateway.Address.ToString();
                            break;
                        }

                        // WINSアドレスを表示する
                        foreach (IPAddress winsAddress in ip.WinsServersAddresses)
                        {
                            Console.WriteLine("WINS:{0}" , winsAddress.ToString());
                        }
                    }

                    // IPv4情報を表示する
                    if (adapter.Supports(NetworkInterfaceComponent.IPv4))
                    {
                        // The statistics are only written to the console and do not affect the
                        // field values.
                        IPv4InterfaceStatistics ips4 = adapter.GetIPv4Statistics();

                        // 送受信したバイト数などを表示する
                        Console.WriteLine("受信バイト数:{0}",ips4.BytesReceived);
                        Console.WriteLine("送信バイト数:{0}" , ips4.BytesSent);
                        Console.WriteLine("受信したユニキャストパケット数:{0}" , ips4.UnicastPacketsReceived);
                        Console.WriteLine("送信したユニキャストパケット数:{0}" , ips4.UnicastPacketsSent);
                    }

                    // The scan stops at the first adapter that is up and is neither loopback nor
                    // tunnel, even if that adapter yielded no IPv4 address; later adapters are
                    // never examined.
                    break;
                }
            }


            String isDebug = System.Environment.GetEnvironmentVariable("DEBUG");

            // The comparison is exact and case-sensitive, so a value such as "true" or " 1"
            // selects the fixed defaults.
            if (isDebug != null && isDebug.Equals("1"))
            {
                IPAddress.Text = actualIPAddress;
                subnetMask.Text = actualSubnetMask;
                Gateway.Text = actualGateway;
            }
            else
            {
                IPAddress.Text = tmpIP;
                subnetMask.Text = tmpSubnet;
                Gateway.Text = tmpGateway;
            }
            
        }

        /// <summary>
        /// Assign data to controls.
        /// </summary>
        private void AssignTextToControls()
        {
            try
            {                
                // The caption joins the resource string and the XML version with " - ". Any
                // exception is swallowed, so a failed lookup leaves the designer caption "CS-7".
                this.Text = string.Format("{0} - {1}", ReadResourceFile.GetResourceString("FormCaption"), ReadXML.GetValueFromXMl("Version"));
                Environment.GetLogicalDrives();          

            }
            catch(Exception )
            { }
        }

        /// <summary>
        /// To prevent from closing the form while click on close button.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x200 is the Win32 CS_NOCLOSE class style. It greys out the title-bar close
                // button, which leaves Cancel and Next as the ways this code closes the form.
                cp.ClassStyle |= CP_NOCLOSE_BUTTON;
                return cp;
            }
        }

        private const int CP_NOCLOSE_BUTTON = 0x200;

        /// <summary>
        /// Raise cancel installation notification.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cancel(object sender, EventArgs e)
        {
            try
            {
                // Subscribers are notified before the form closes. If a handler throws, the
                // exception is only traced and the form stays open.
                if (this.cancelInstallationEvent != null)
                    cancelInstallationEvent();

                this.Close();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// The pupose of this function is to validate input and store installation data.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InputValiation(object sender, EventArgs e)
        {
            try
            {
                string displayErrorMessage = string.Empty;
                // On failure the message is shown and the form stays open with focus already moved
                // to the offending field by ValidateInputData.
                if (!ValidateInputData(out displayErrorMessage))
                {
                    MessageBox.Show(displayErrorMessage, ReadResourceFile.GetResourceString("ErrMsgCaption"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                //Installation data.
                InstallationData.DefaultGateWay = Gateway.Text;
                // The values are copied as typed, without normalisation, and only after every
                // check has passed.
                InstallationData.IPAddress = IPAddress.Text;
                InstallationData.SubNetMask = subnetMask.Text;

                InstallationData.InstitutionCode = txtInstitutionCode.Text;
                InstallationData.LdapUrl = txtInfomityUrl.Text;
                
                // Closing after the data is stored is the success path. An exception before this
                // line is traced, and the form stays open.
                this.Close();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// To validate input data.
        /// </summary>
        /// <param name="displayErrorMessage">Error message</param>
        /// <returns></returns>
        private bool ValidateInputData(out string displayErrorMessage)
        {
            // The checks run in a fixed order and stop at the first failure: IP address, mask,
            // gateway, then the URL/code pair. The pair is checked only when at least one of the
            // two is filled, so leaving both empty is accepted.
            bool retVal = true;
            displayErrorMessage = string.Empty;
            try
            {
                if (!IsIPValid(IPAddress.Text))
                {
                    IPAddress.Focus();
                    displayErrorMessage = ReadResourceFile.GetResourceString("ErrIPAddressInput");
                }
                else if (!IsIPValid(subnetMask.Text))
                {
                    subnetMask.Focus();
                    displayErrorMessage = ReadResourceFile.GetResourceString("ErrSubnetMask");
                }
                else if (!IsIPValid(Gateway.Text))
                {
                    Gateway.Focus();
                    displayErrorMessage = ReadResourceFile.GetResourceString("ErrDefaultGateWay");
                }
                else if (!string.IsNullOrEmpty(txtInfomityUrl.Text) || !string.IsNullOrEmpty(txtInstitutionCode.Text))
                {
                    // If only one of the two fields is filled, the empty one is reported; when
                    // both are empty this branch is never reached.
                    if (string.IsNullOrEmpty(txtInfomityUrl.Text))
                    {
                        displayErrorMessage = ReadResourceFile.GetResourceString("ErrLdapUrlNotFound");
                        txtInfomityUrl.Focus();
                    }
                    else if (string.IsNullOrEmpty(txtInstitutionCode.Text))
                    {
                        displayErrorMessage = ReadResourceFile.GetResourceString("ErrInsCodeNotFound");
                        txtInstitutionCode.Focus();
                    }
                    else
                    {
                        // The connection is built from both fields; the URL is checked first, then
                        // the institution code.
                        LdapConnection ldapConnection = new LdapConnection(txtInfomityUrl.Text, txtInstitutionCode.Text);
                        // The URL check gates the institution code check, so an invalid code is
                        // reported only for a URL that passed.
                        if (ldapConnection.IsValidLdapUrl(txtInfomityUrl.Text))
                        {
                            if(!ldapConnection.IsValidInsCode(txtInstitutionCode.Text))
                            {
                                displayErrorMessage = ReadResourceFile.GetResourceString("ErrInvalidInsCode"); 
                                txtInstitutionCode.Focus();
                            }
                        }
                        else
                        {
                            displayErrorMessage = ReadResourceFile.GetResourceString("ErrInvalidLdapUrl");
                            txtInfomityUrl.Focus();
                        }
                    }
                }
                
            }
            catch (Exception ex)
            {
                // Any exception thrown by the checks becomes a failure message that includes the
                // exception text, with focus sent back to the IP field.
                IPAddress.Focus();
                displayErrorMessage = string.Format("{0}. Error= {1}" , ReadResourceFile.GetResourceString("ErrValidateInput"), ex.Message);
            }
            // Failure is signalled only through the message text; retVal is derived from it here
            // instead of being set in each branch.
            if (!string.IsNullOrEmpty(displayErrorMessage))
            {
                retVal = false;
            }
            return retVal;
        }
        
        /// <summary>
        /// Function to validate IPAddress.
        /// </summary>
        /// <param name="IPAddress">IP Address</param>
        /// <returns>true/false</returns>
        private bool IsIPValid(string IPAddress)
        {
            bool retVal = false;
            if (string.IsNullOrEmpty(IPAddress))
            {
                retVal = false;
            }
            else
            {
                retVal = ValidateIPAddress.IsMatch(IPAddress);
            }
            return retVal;
        }

        

        /// <summary>
        /// The delegate takes no arguments, so subscribers learn only that cancellation happened.
        /// </summary>
        public delegate void CancelInstallation();
        /// <summary>
        /// Raised from Cancel when the Cancel button is clicked; the null check there skips the
        /// call when nobody has subscribed.
        /// </summary>
        public event CancelInstallation cancelInstallationEvent;

        /// <summary>
        /// Null until formLoad assigns it, so IsIPValid must not run before the form has loaded.
        /// </summary>
        private System.Text.RegularExpressions.Regex ValidateIPAddress;

        private void btnExit_Click(object sender, EventArgs e)
        {
            
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
           
        }

        
    }
}
