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
	[Register ("ViewController")]
	partial class ViewController
	{
		[Outlet]
		AppKit.NSTextField BodyText { get; set; }

		[Outlet]
		AppKit.NSOutlineView OutlineView { get; set; }

		[Outlet]
		AppKit.NSTableView TableView { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (BodyText != null) {
				BodyText.Dispose ();
				BodyText = null;
			}

			if (OutlineView != null) {
				OutlineView.Dispose ();
				OutlineView = null;
			}

			if (TableView != null) {
				TableView.Dispose ();
				TableView = null;
			}
		}
	}
}
