/*
 * Holds the URL, local path, file name, product, version, date, server reply, expected checksum,
 * download flag and any exception for one update.
 */
using System;

using System.Windows.Forms;

namespace FTUpdateDLL
{
    public class cUpdate
    {
        public string URL = "";
        public string LocalFullPath = "";
        public string FileName = "";
        public string ProductString = "";
        public string VersionString = "";
        public string DateString = "";
        public string UpdateServerReturnString = "";

        public string ExpectedChecksum = "";
        public bool Downloaded;

        public Exception Error;
        
    }
}
