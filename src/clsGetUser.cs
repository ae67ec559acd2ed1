/*
 * Returns the name of the Windows account running the process, without its domain prefix.
 */
using System;
using System.Security.Principal;

namespace solutions
{
    class clsGetUser
    {
        private static string _userName;
        public static string userName {
            get
            {
                // Without a backslash, IndexOf gives -1, so Substring(0) keeps the whole name.
                int pos = WindowsIdentity.GetCurrent().Name.ToString().IndexOf(@"\");
                _userName = WindowsIdentity.GetCurrent().Name.ToString().Substring(pos + 1); 
                return _userName;
            }
         }
    }
}
