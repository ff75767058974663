/*
 * Reads and writes string values under HKCU\SoftWare\SolriRa, opening or creating that key on
 * construction.
 */
using Microsoft.Win32;

namespace SolriRa
{
    class DefaultValue
    {
        RegistryKey reg = Registry.CurrentUser.CreateSubKey("SoftWare").CreateSubKey("SolriRa");

        public DefaultValue()
        {

        }

        public string getRegistry(string strName)
        {
            // A missing value returns an empty string.
            return reg.GetValue(strName, "").ToString();
        }

        public void setRegistry(string strName, string strValue)
        {
            reg.SetValue(strName, strValue);
        }
    }
}
