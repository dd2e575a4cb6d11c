/*
 * Works out which MySQL access path is installed. It checks the ODBC 5.1 driver list in the native
 * registry view, then in the 32-bit (Wow6432Node) view, then the MySqlProv OLE DB class. The first
 * match sets drvr_or_prvdr, and the result says whether that field now holds a MySQL type.
 */
using System;
using Microsoft.Win32;

namespace Velsatro.Data
{
    public partial class DbData
    {
        private bool MySqlDriverOrProvider()
        {
            if ((string)Registry.GetValue(String.Format(@"{0}\SOFTWARE\ODBC\ODBCINST.INI\ODBC Drivers", Registry.LocalMachine.Name),
                "MySQL ODBC 5.1 Driver", string.Empty) == "Installed")
            {
                drvr_or_prvdr = DriverOrProviderType.MYSQL_ODBC;
            }
            else if ((string)Registry.GetValue(String.Format(@"{0}\SOFTWARE\Wow6432Node\ODBC\ODBCINST.INI\ODBC Drivers", Registry.LocalMachine.Name),
                "MySQL ODBC 5.1 Driver", string.Empty) == "Installed")
            {
                drvr_or_prvdr = DriverOrProviderType.MYSQL_ODBC;
            }
            else if ((string)Registry.GetValue(String.Format(@"{0}\MySqlProv", Registry.ClassesRoot.Name), "", string.Empty) != string.Empty)
            {
                drvr_or_prvdr = DriverOrProviderType.MYSQL_OLEDB;
            }

            return drvr_or_prvdr == DriverOrProviderType.MYSQL_ODBC || drvr_or_prvdr == DriverOrProviderType.MYSQL_OLEDB;
        }
    }
}
