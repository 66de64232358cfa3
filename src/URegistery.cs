using System;
using System.Text;
using System.Runtime.InteropServices;


namespace Pair_ELNERO
{
    /// <summary>
    /// To solve the registery don't work.
    /// All Input name or key are UNICODE
    /// </summary>
    public class URegistery
    {
        // handles

        const uint HKEY_CLASSES_ROOT = 0x80000000u;
        const uint HKEY_CURRENT_USER = 0x80000001u;
        const uint HKEY_LOCAL_MACHINE = 0x80000002u;
        const uint HKEY_USERS = 0x80000003u;

        const string HKEY_LOCAL_MACHINE_NAME = "\\HKEY_LOCAL_MACHINE";
        const string HKEY_CURRENT_USER_NAME = "\\HKEY_CURRENT_USER";
        const string HKEY_CLASSES_ROOT_NAME = "\\HKEY_CLASSES_ROOT";
        const string HKEY_USERS_NAME = "\\HKEY_USERS";

        private enum KeyType 
        {
            String = 1,
            ExpandString = 2,
            Binary = 3,
            DWord = 4,
            MultiString = 7
        }

        [DllImport("coredll.dll", SetLastError = true)]
        static extern int RegCreateKeyEx(uint hKey, string lpSubKey, int lpReserved, string lpClass, int dwOptions, int samDesired, IntPtr lpSecurityAttributes, ref uint phkResult, ref uint lpdwDisposition);

        [DllImport("coredll.dll", SetLastError = true)]
        static extern int RegOpenKeyEx(uint hKey, string lpSubKey, int ulOptions, int samDesired,ref uint phkResult);

        [DllImport("coredll.dll", SetLastError = true)]
        static extern int RegQueryValueEx(uint hKey, string lpValueName, int lpReserved, ref KeyType lpType, byte[] lpData, ref int lpcbData);

        [DllImport("coredll.dll", EntryPoint = "RegSetValueExW", SetLastError = true)]
        static extern int RegSetValueEx(uint hKey, string lpValueName, int lpReserved, KeyType lpType, byte[] lpData, int lpcbData);

        [DllImport("coredll.dll", SetLastError = true)]
        static extern int RegCloseKey(uint hKey);

        public URegistery()
        {

        }

        public void LOCAL_MACHINE_RegCreateKeyEx(ref uint newhandle,string subkey)
        {
            uint m_handle = HKEY_CURRENT_USER;
            uint disposition = 0;
            RegCreateKeyEx(m_handle, subkey, 0, null, 0, 0, System.IntPtr.Zero, ref newhandle, ref disposition);
        }

        public void LOCAL_MACHINE_RegQueryValueEx(uint m_handle,string name,ref string svalue)
        {
            KeyType ktype=0;
            byte[] svaluebyte;
            int udatalength=0;
            
            RegQueryValueEx(m_handle, name, 0, ref ktype, null, ref udatalength);
            
            svaluebyte = new byte[udatalength];

            RegQueryValueEx(m_handle, name, 0, ref ktype, svaluebyte, ref udatalength);
            svalue = System.Text.Encoding.Unicode.GetString(svaluebyte, 0, udatalength).TrimEnd('\0');
        }

        public void LOCAL_MACHINE_RegSetValueEx(uint m_handle,string name,string svalue)
        {
            KeyType ktype=KeyType.String;
              // Convert our string value to a series of bytes that we can store in the registry
              byte[] svaluebyte = System.Text.Encoding.Unicode.GetBytes(svalue + '\0');
              int udatalength = svaluebyte.Length;
              RegSetValueEx(m_handle, name, 0, ktype, svaluebyte, udatalength);

        }

        public void LOCAL_MACHINE_RegCloseKey(uint m_handle)
        {
            RegCloseKey(m_handle);
        }


        


    }
}
