/*
 * Drives frmInstallInputs and ReadResourceFile. The theory fills the dialog's five inputs, clicks
 * Next, captures the text of the message box that comes up, and checks that the dialog is not
 * disposed. The fact switches the UI culture to check that a resource name resolves to its
 * Japanese or its English text.
 */
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using CustomInst;
using Xunit;

namespace WinSetupForCS7.Tests
{
    public class InputDialogTests
    {
        /// <summary>
        /// Each row breaks one more check than the row above it: row four has a code but no URL and
        /// expects the URL message; row five has the URL but no code. Row three fails only on a
        /// gateway that starts with 0.
        /// </summary>
        [Theory]
        [InlineData("", "255.255.255.0", "192.168.20.1", "", "", "Please enter a valid IP address.")]
        [InlineData("192.168.20.90", "255.255.255", "192.168.20.1", "", "", "Please enter a valid subnet mask.")]
        [InlineData("192.168.20.90", "255.255.255.0", "0.168.20.1", "", "", "Please enter a valid default gateway.")]
        [InlineData("192.168.20.90", "255.255.255.0", "192.168.20.1", "", "1234", "Please enter the LDAP URL.")]
        [InlineData("192.168.20.90", "255.255.255.0", "192.168.20.1", "http://127.0.0.1:8089/", "", "Please enter the institution code.")]
        [InlineData("192.168.20.90", "255.255.255.0", "192.168.20.1", "ldap://127.0.0.1/", "1234", "The LDAP URL is not valid.")]
        [InlineData("192.168.20.90", "255.255.255.0", "192.168.20.1", "http://127.0.0.1:8089/", "１２３４", "The institution code must not contain double-byte characters.")]
        public void NextShowsTheMessageOfTheFirstFailingInputAndKeepsTheDialog(
            string ipAddress, string subnetMask, string gateway, string ldapUrl, string institutionCode, string expected)
        {
            // The message stays null if no box is answered, so the final assert fails instead of
            // passing quietly.
            string message = null;
            Ui.Run(() =>
            {
                using (frmInstallInputs dialog = new frmInstallInputs())
                {
                    dialog.Show();
                    Ui.Find<Control>(dialog, "IPAddress").Text = ipAddress;
                    Ui.Find<Control>(dialog, "subnetMask").Text = subnetMask;
                    Ui.Find<Control>(dialog, "Gateway").Text = gateway;
                    Ui.Find<TextBox>(dialog, "txtInfomityUrl").Text = ldapUrl;
                    Ui.Find<TextBox>(dialog, "txtInstitutionCode").Text = institutionCode;
                    Ui.Drive(() => Ui.Click(dialog, "btnNext"), form =>
                    {
                        message = Ui.AnswerMessageBox(form);
                        return true;
                    });
                    // A failed check must leave the dialog open.
                    Assert.False(dialog.IsDisposed);
                }
            });

            Assert.Equal(expected, message);
        }

        [Fact]
        public void ResourceStringsFollowTheJapaneseUiCulture()
        {
            // The culture is saved and restored in finally, so later tests on this thread do not
            // run in Japanese.
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                // ja-JP has the two-letter name "ja", so GetResourceString looks up
                // ErrIPAddressInput_JPN; en-US looks up the plain name.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja-JP");
                Assert.Equal("正しいIPアドレスを入力してください。", ReadResourceFile.GetResourceString("ErrIPAddressInput"));
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                Assert.Equal("Please enter a valid IP address.", ReadResourceFile.GetResourceString("ErrIPAddressInput"));
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }
    }
}
