/*
 * Reads the Language string from a fixed subkey under HKEY_LOCAL_MACHINE, returning null when the
 * key or value is missing or the value is not a string.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;

namespace evveVio.Base
{
    public class CRegistry
    {
        public CRegistry()
        {
        }
        /// <summary>
        /// Go chita jazikot
        /// </summary>
        public string ReadLangReg()
        {
            RegistryKey reg = Registry.LocalMachine.OpenSubKey("SOFTWARE\\zalmeDor\\melnoTro\\");
            if (reg == null)
                return null;
            try
            {
                return (string)reg.GetValue("Language");
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                // Closes the opened key on both the value and the null-return paths.
                reg.Close();
            }

        }

    }
}
