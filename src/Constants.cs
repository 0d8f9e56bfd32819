/*
 * Fixed strings of the product: its name, used in the window title and as a folder name, the About
 * dialog's text, the pages that the link actions open, the config file's name and the key whose
 * SHA-256 keys that file's AES cipher.
 */
using System;

namespace MsgViewer
{
    /// <summary>   Constants of the product. </summary>

    public static class Constants
    {
        public const String PRODUCTNAMEFORIMAGE1 = "MsgViewer";
        public const String PRODUCTNAMEDIR = "MsgViewer";
        public const String ABOUTUS_VERSION = "Version 1.0";
        public const String ABOUTUS_COPYRIGHT = "Copyright © TalsaTix. All rights reserved.";
        public const String WEBSITE = "https://www.talsatix.com";
        public const String BUYURL = "https://www.talsatix.com/buy";
        public const String SUPPORTURL = "https://www.talsatix.com/support";
        public const String HELPURL = "https://www.talsatix.com/help";
        public const String EMPTYSTRING = "";
        public const String CONFIGFILE = "MsgViewer.cfg";
        public const String ENC_DEC_KEY = "TalsaTixMsgViewer";
    }
}
