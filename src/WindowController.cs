/*
 * Controls the main window. On load it reads the "PType:" entry from an encrypted config file
 * under the user's profile folder and disables the Activate and Buy toolbar items unless the value
 * is "1". Toolbar actions open web addresses from Constants or forward add and remove commands to
 * the content ViewController. The Activation segue links the license dialog's event back to that
 * view controller. CONFIGFILEPATH must be set before ReadEntryFromConfigFile runs, since the file
 * path is built from it.
 */
using Foundation;
using System;
using System.Diagnostics;
using System.IO;
using AppKit;

namespace MsgViewer
{
    public partial class WindowController : NSWindowController
    {
        public WindowController(IntPtr handle) : base(handle)
        {
        }
        /// <summary>
        /// Folder holding the config file: the user profile folder plus Constants.PRODUCTNAMEDIR,
        /// assigned in AwakeFromNib.
        /// </summary>
        public String CONFIGFILEPATH;
        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
            string TalsaTixFolder = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            CONFIGFILEPATH = TalsaTixFolder + "/" + (Constants.PRODUCTNAMEDIR);
            String linepType = ReadEntryFromConfigFile(Constants.CONFIGFILE, "PType:");
            // A missing file or a read error returns "1" and leaves both items enabled. A missing
            // entry returns the empty string, which, like any other value, disables them.
            if (!linepType.Equals("1"))
            {
                ActivateButton.Enabled = false;
                BuyButton.Enabled = false;
            }
        }

        partial void BuyClick(NSObject sender)
        {
            try
            {
                Process.Start(Constants.BUYURL);
            }
            catch (Exception ex)
            {
                String logEx = String.Format("{0} exception caught", ex);
                Log.WriteErrorLog(" " + logEx + " in WC.BC02");
            }
        }

        public override void PrepareForSegue(NSStoryboardSegue segue, NSObject sender)
        {
            base.PrepareForSegue(segue, sender);

            try
            {
                switch (segue.Identifier)
                {
                    case "Activation":
                        // The callback is wired only while the window title contains "(Demo)";
                        // raising HideActButton then runs PostActivation on the content view
                        // controller.
                        if (Window.Title.Contains("(Demo)"))
                        {
                            var destController = (ActivateLicDlg)segue.DestinationController;
                            destController.HideActButton += (s, e) =>
                            {
                                ((ViewController)this.ContentViewController).PostActivation();
                            };
                        }
                        break;

                    case "AboutUS":
                        var aboutUsDlg = segue.DestinationController as AboutUsDlg;
                        break;
                }
            }
			catch (Exception ex)
			{
				String logEx = String.Format("{0} exception caught", ex);
                Log.WriteErrorLog(" " + logEx + " in WC.PFSC01");
			}
        }

		partial void HelpClick(NSObject sender)
		{
			try
			{
				Process.Start(Constants.HELPURL);
			}
			catch (Exception ex)
			{
				String logEx = String.Format("{0} exception caught", ex);
                Log.WriteErrorLog(" " + logEx + " in WC.MUC01");
			}
		}

		partial void TalsaTixClick(NSObject sender)
		{
			try
			{
				Process.Start(Constants.WEBSITE);
			}
			catch (Exception ex)
			{
				String logEx = String.Format("{0} exception caught", ex);
                Log.WriteErrorLog(" " + logEx + " in WC.MUC01");
			}
		}

        /// <summary>
        /// Exported by selector so menu or toolbar items can target it. The content view controller
        /// must be a ViewController, since the direct cast throws otherwise and nothing catches it
        /// here.
        /// </summary>
        [Export("AddFileClick:")]
        void AddFileClick(NSObject sender)
        {
            ((ViewController)ContentViewController).AddFiles(sender);
        }

        [Export("AddFolderClick:")]
        void AddFolderClick(NSObject sender)
        {
            ((ViewController)ContentViewController).AddFolder(sender);
        }

        [Export("RemoveItemClick:")]
        void RemoveItemClick(NSObject sender)
        {
            ((ViewController)ContentViewController).RemoveItem(sender);
        }

        /// <summary>   Reads the entry from a configuration file. </summary>
        /// <param name="strFileName">  Filename of the string file. </param>
        /// <param name="strDataToRead">    Information describing the data to be read. </param>
        /// <returns>   String. </returns>
        public String ReadEntryFromConfigFile(String strFileName, String strDataToRead)
        {
            try
            {
                String strFilepath = CONFIGFILEPATH + "/" + (strFileName);
                if (!File.Exists(strFilepath))
                {
                    // A missing file counts as "1", the value AwakeFromNib treats as keeping the
                    // items enabled.
                    return "1";
                }
                String line;

                StreamReader file = new System.IO.StreamReader(new System.IO.FileStream(strFilepath, FileMode.Open, FileAccess.Read));
                while ((line = file.ReadLine()) != null)
                {
                    // Each line is decrypted on its own with Constants.ENC_DEC_KEY before it is
                    // searched.
                    String decryptedLine = Security.Decrypt(line, Constants.ENC_DEC_KEY);
                    if (decryptedLine.Contains(strDataToRead))
                    {
                        // The first decrypted line containing the key wins. The result is that
                        // line minus its first strDataToRead.Length characters, so "PType:1" gives
                        // "1".
                        return decryptedLine.Substring(strDataToRead.Length);
                    }
                }
            }
			catch (Exception ex)
			{
				String logEx = String.Format("{0} exception caught", ex);
                Log.WriteErrorLog(" " + logEx + " in WC.REFCF01");

				// The modal warning blocks until dismissed, and only then is "1" returned to the
				// caller.
				NSAlert alert = new NSAlert()
				{
					AlertStyle = NSAlertStyle.Warning,
					MessageText = "ErrorCode008: Error in reading product config file. ",
					Icon = NSImage.ImageNamed(NSImageName.Caution)
				};
				alert.RunModal();

                return "1";
            }
            // No line matched, and the empty string goes back to the caller.
            return "";
        }
    }
}
