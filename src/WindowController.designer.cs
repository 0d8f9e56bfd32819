// WARNING
//
// This file has been generated automatically by Visual Studio from the outlets and
// actions declared in your storyboard file.
// Manual changes to this file will not be maintained.
//
using Foundation;
using System;
using System.CodeDom.Compiler;

namespace MsgViewer
{
	[Register ("WindowController")]
	partial class WindowController
	{
		[Outlet]
		AppKit.NSToolbarItem ActivateButton { get; set; }

		[Outlet]
		AppKit.NSToolbarItem BuyButton { get; set; }

		[Action ("BuyClick:")]
		partial void BuyClick (Foundation.NSObject sender);

		[Action ("HelpClick:")]
		partial void HelpClick (Foundation.NSObject sender);

		[Action ("TalsaTixClick:")]
		partial void TalsaTixClick (Foundation.NSObject sender);

		void ReleaseDesignerOutlets ()
		{
			if (BuyButton != null) {
				BuyButton.Dispose ();
				BuyButton = null;
			}

			if (ActivateButton != null) {
				ActivateButton.Dispose ();
				ActivateButton = null;
			}
		}
	}
}
