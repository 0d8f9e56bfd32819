/*
 * Runs the about dialog. When it appears, it fills its three labels from Constants and hides the
 * window's zoom button. The three link actions open web addresses from Constants through
 * Process.Start and log any failure. The OK action closes the dialog whether another controller
 * presented it or it sits in a window of its own.
 */
using Foundation;
using System;
using System.Diagnostics;
using AppKit;

namespace MsgViewer
{
    public partial class AboutUsDlg : NSViewController
    {
        public AboutUsDlg(IntPtr handle) : base(handle)
        {
        }
        
        public AboutUsDlg() : base()
        {
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            // Sizes the presented dialog to the view as laid out in the storyboard.
            PreferredContentSize = View.Frame.Size;
        }

        /// <summary>   Executes the 'Will Appear' action. </summary>
        public override void ViewWillAppear()
        {
            base.ViewWillAppear();
            // Any failure here is swallowed, so the dialog still appears. Labels after the failing
            // step, for example when View.Window is null, keep their storyboard text.
            try
            {
                this.ProdNameLabelText.StringValue = Constants.PRODUCTNAMEFORIMAGE1;
                View.Window.StandardWindowButton(NSWindowButton.ZoomButton).Hidden = true;
                Text1.StringValue = Constants.ABOUTUS_VERSION;
                Text2.StringValue = Constants.ABOUTUS_COPYRIGHT;
            }
            catch { }
        }

        /// <summary>   Executes the 'Will Disappear' action. </summary>

        public override void ViewWillDisappear()
        {
            base.ViewWillDisappear();
        }

        partial void AboutBoxURL1(NSObject sender)
        {
            try
            {
                // An exception from Process.Start is only written to the error log, so the user
                // sees nothing when the link fails to open.
                Process.Start(Constants.WEBSITE);
            }
            catch (Exception ex)
            {
                String logEx = String.Format("{0} exception caught", ex);
                Log.WriteErrorLog(" " + logEx + " in AUD.001 func");
            }
        }

        partial void AboutBoxURL2(NSObject sender)
        {
            try
            {
                Process.Start(Constants.BUYURL);
            }
            catch (Exception ex)
            {
                String logEx = String.Format("{0} exception caught", ex);
                Log.WriteErrorLog(" " + logEx + " in AUD.001 func");
            }
        }
        partial void AboutBoxURL3(NSObject sender)
        {
            try
            {
                Process.Start(Constants.SUPPORTURL);
            }
            catch (Exception ex)
            {
                String logEx = String.Format("{0} exception caught", ex);
                Log.WriteErrorLog(" " + logEx + " in AUD.001 func");
            }
        }

        partial void OkButtonClick(NSObject sender)
        {
            // With no presenting controller the dialog is in its own window, so that window is
            // closed; otherwise the presenter dismisses it.
            if (PresentingViewController == null)
            {
                View.Window.Close();
                return;
            }
            else
            {
                DismissViewController(this);
            }
        }
    }
}
