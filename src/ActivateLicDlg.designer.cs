// WARNING
//
// This file has been generated automatically by Visual Studio from the outlets and
// actions declared in your storyboard file.
// Manual changes to this file will not be maintained.
//
using Foundation;
using System.CodeDom.Compiler;

namespace MsgViewer
{
	[Register ("ActivateLicDlg")]
	partial class ActivateLicDlg
	{
		[Outlet]
		AppKit.NSTextField LicenseKeyText { get; set; }

		[Action ("ActivateClick:")]
		partial void ActivateClick (Foundation.NSObject sender);

		void ReleaseDesignerOutlets ()
		{
			if (LicenseKeyText != null) {
				LicenseKeyText.Dispose ();
				LicenseKeyText = null;
			}
		}
	}
}
