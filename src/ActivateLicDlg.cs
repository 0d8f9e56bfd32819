using Foundation;
using System;
using AppKit;
using TalsaTix;

namespace MsgViewer
{
    /// <summary>   The licence dialog of the demo. </summary>
    /// <seealso cref="T:AppKit.NSViewController"/>

    public partial class ActivateLicDlg : NSViewController
    {
        /// <summary>   Raised when the licence server accepts the key. </summary>
        public event EventHandler HideActButton;

        public ActivateLicDlg(IntPtr handle) : base(handle)
        {
        }

        /// <summary>   Sends the typed key to the licence server. </summary>
        partial void ActivateClick(NSObject sender)
        {
            try
            {
                // A refused key gives an alert and returns with the dialog still open and the
                // event not raised.
                if (!LicenseServer.Activate(Constants.PRODUCTNAMEDIR, LicenseKeyText.StringValue))
                {
                    NSAlert alert = new NSAlert()
                    {
                        AlertStyle = NSAlertStyle.Warning,
                        MessageText = "The licence key was not accepted."
                    };
                    alert.RunModal();
                    return;
                }
                HideActButton?.Invoke(this, EventArgs.Empty);
                // With no presenting controller, as when the dialog was opened by a segue into its
                // own window, the window is closed directly.
                if (PresentingViewController == null)
                {
                    View.Window.Close();
                }
                else
                {
                    DismissViewController(this);
                }
            }
            catch (Exception ex)
            {
                // Any failure is only logged, and the dialog stays open.
                String logEx = String.Format("{0} exception caught", ex);
                Log.WriteErrorLog(" " + logEx + " in ALD.001 func");
            }
        }
    }
}
