using System;
using System.Threading;
using CustomInst.LdapServices;
using System.Text.RegularExpressions;

namespace CustomInst
{
    /// <summary>
    /// Holds the directory-service URL and institution code given at construction; the SOAP client
    /// is created on first connect and reused after that.
    /// </summary>
    public class LdapConnection
    {
        #region Local Variables
        private const int CannotConnectToInstitutionCode = 22;
        private LdapAdminService ldapServices;
        private string LdapUrl = string.Empty;
        private string InstitutionCode = string.Empty;
        /// <summary>
        /// SOAP client timeout in milliseconds: 3000000 ms is 50 minutes.
        /// </summary>
        private int intConnectionTimeOut = 3000000;
        #endregion Local Variables

        #region Public Method
        /// <summary>
        /// Connection String Validation
        /// </summary>
        /// <param name="Url">LDAP Url</param>
        /// <param name="InsCode">Institution Code</param>
        public LdapConnection(string Url, string InsCode)
        {
            LdapUrl = Url;
            InstitutionCode = InsCode;
        }

        /// <summary>
        /// Validate the ldap url
        /// </summary>
        /// <param name="LdapUrl">Url to connect to the ldap</param>
        /// <returns>if the iurl is valid then returns true else false</returns>
        public bool IsValidLdapUrl(string LdapUrl)
        {
            bool CanConnect = true;
            try
            {
                // An empty or all-blank URL is never checked and counts as valid; a null URL
                // throws here and the catch returns false.
                if (LdapUrl.Trim() != string.Empty)
                {
                    bool HasDoubleBytes = this.CheckForDoubleByteCharacters(LdapUrl.Trim());
                    if (HasDoubleBytes)
                    {
                        CanConnect = false;
                    }
                    else
                    {
                        bool IsRightFormat = ValidateURLFormat(LdapUrl.Trim());
                        if (!IsRightFormat)
                        {
                            CanConnect = false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                CanConnect = false;
            }
            return CanConnect;
        }
        /// <summary>
        /// Validate the url format
        /// </summary>
        /// <param name="strURL">URL to be validated</param>
        /// <returns>if Url format is valid then true else false</returns>
        private bool ValidateURLFormat(string strURL)
        {
            // Only requires a scheme, "://" and at least one more character, so almost any text
            // after the scheme passes.
            string expression = @"^(http|https|ftp|mailto)://([\w\W])+([\w- ./?%&=])?$";
            Match match = Regex.Match(strURL.Trim(), expression, RegexOptions.IgnoreCase);
            return match.Success;
        }


        /// <summary>
        /// Validates the institution code
        /// </summary>
        /// <param name="InstitutionCode">Institution code to be validated</param>
        /// <returns>If institution code contains double byte characters then returns false else true</returns>
        public bool IsValidInsCode(string InstitutionCode)
        {
            bool CanAdd = true;
            try
            {
                // An empty or all-blank code counts as valid; a null code throws and returns
                // false.
                if (InstitutionCode.Trim() != string.Empty)
                {
                    bool HasDoubleBytes = this.CheckForDoubleByteCharacters(InstitutionCode.Trim());
                    if (HasDoubleBytes)
                    {
                        CanAdd = false;
                    }
                }
            }
            catch (Exception)
            {
                CanAdd = false;
            }
            return CanAdd;
        }

        /// <summary>
        /// Checks whether the entered string consists double byte characters
        /// </summary>
        /// <param name="strEnteredValue">String to be validated</param>
        /// <returns></returns>
        private bool CheckForDoubleByteCharacters(string strEnteredValue)
        {
            for (int i = 0; i < strEnteredValue.Length; i++)
            {
                // A char converts to its UTF-16 code unit, so the value is never negative and the
                // lower bound never fires.
                int intAsciiCode = Convert.ToInt32(strEnteredValue[i]);
                if (intAsciiCode < 0 || intAsciiCode > 255)
                {
                    // Code units 65382 to 65439 (0xFF66 to 0xFF9F) are allowed as well as 0 to
                    // 255; any other value counts as double byte. For example 'A' (65) passes and
                    // U+3042 (12354) fails.
                    if (intAsciiCode < 65382 || intAsciiCode > 65439)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Ldap Connection method
        /// </summary>
        /// <returns>Return 0 on successful connection else 22</returns>
        public long ConnectToInstitutionCode()
        {
            // A search that throws is reported like a failed lookup.
            long intResult = 0;
            string strDN = string.Empty;
            try
            {
                //Initialize the values
                if (ldapServices == null)
                {
                    // Created only once, so the URL and timeout are fixed by the first call.
                    this.ldapServices = new LdapAdminService();
                    this.ldapServices.Url = LdapUrl;
                    this.ldapServices.Timeout = intConnectionTimeOut;
                }
                // The code is joined into the DN as given, with no trimming or escaping.
                strDN = "nettsInstitutionCode=" + InstitutionCode + ",o=institutions,dc=brimetia,dc=net";
                SearchResult objresult;
                objresult = this.ldapServices.searchEntry(strDN, 0, true, "objectClass=*", null);
                // Any nonzero search result maps to 22, whatever the service returned.
                if (objresult.result != 0)
                {
                    intResult = CannotConnectToInstitutionCode;
                }
            }
            catch (Exception)
            {
                intResult = CannotConnectToInstitutionCode;
            }
            return intResult;
        }
        #endregion Public Method
    }
}
