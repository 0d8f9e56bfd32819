// Stand-in for Xamarin.Mac's AppKit and CoreGraphics, which can't be had here: only the members MsgViewer calls; it draws nothing and runs no event loop.
using System;
using System.Collections.Generic;
using Foundation;

namespace CoreGraphics
{
    public struct CGSize
    {
    }

    public struct CGRect
    {
        public CGSize Size { get; set; }
    }
}

namespace AppKit
{
    public enum NSWindowButton { ZoomButton }

    public enum NSAlertStyle { Warning }

    public enum NSImageName { Caution }

    public class NSView : NSObject
    {
        public CoreGraphics.CGRect Frame { get; set; }

        public bool Hidden { get; set; }

        public NSWindow Window { get; set; }
    }

    public class NSButton : NSView
    {
    }

    public class NSTextField : NSView
    {
        public string StringValue { get; set; } = "";
    }

    public class NSWindow : NSObject
    {
        public string Title { get; set; } = "";

        public bool IsVisible { get; private set; } = true;

        public NSWindowController WindowController { get; set; }

        public void Close() => IsVisible = false;

        public NSButton StandardWindowButton(NSWindowButton button) => new NSButton();
    }

    public class NSViewController : NSObject
    {
        NSView view;

        public NSViewController()
        {
        }

        public NSViewController(IntPtr handle) : base(handle)
        {
        }

        public NSView View
        {
            get { if (view == null) LoadView(); return view; }
            set { view = value; }
        }

        public CoreGraphics.CGSize PreferredContentSize { get; set; }

        public NSViewController PresentingViewController { get; }

        public virtual void LoadView() => View = new NSView();

        public virtual void ViewDidLoad()
        {
        }

        public virtual void ViewWillAppear()
        {
        }

        public virtual void ViewWillDisappear()
        {
        }

        public void DismissViewController(NSViewController controller) => controller.View.Window.Close();
    }

    public class NSWindowController : NSObject
    {
        public NSWindowController(IntPtr handle) : base(handle)
        {
        }

        public NSWindow Window { get; set; }

        public NSViewController ContentViewController { get; set; }

        public virtual void AwakeFromNib()
        {
        }

        public virtual void PrepareForSegue(NSStoryboardSegue segue, NSObject sender)
        {
        }
    }

    public class NSStoryboardSegue : NSObject
    {
        public NSStoryboardSegue(string identifier, NSObject sourceController, NSObject destinationController)
        {
            Identifier = identifier;
            DestinationController = destinationController;
        }

        public string Identifier { get; }

        public NSObject DestinationController { get; }
    }

    public class NSToolbarItem : NSObject
    {
        public bool Enabled { get; set; } = true;
    }

    public class NSTableColumn : NSObject
    {
        public NSTableColumn(string identifier) => Identifier = identifier;

        public string Identifier { get; }
    }

    public class NSTableViewDataSource : NSObject
    {
        public virtual nint GetRowCount(NSTableView tableView) => 0;

        public virtual NSObject GetObjectValue(NSTableView tableView, NSTableColumn tableColumn, nint row) => null;
    }

    public class NSOutlineViewDataSource : NSObject
    {
        public virtual nint GetChildrenCount(NSOutlineView outlineView, NSObject item) => 0;

        public virtual bool ItemExpandable(NSOutlineView outlineView, NSObject item) => false;

        public virtual NSObject GetObjectValue(NSOutlineView outlineView, NSTableColumn tableColumn, NSObject item) => null;

        public virtual NSObject GetChild(NSOutlineView outlineView, nint childIndex, NSObject item) => null;
    }

    public class NSTableView : NSView
    {
        readonly List<NSTableColumn> columns = new List<NSTableColumn>();

        public event EventHandler SelectionDidChange;

        public NSTableViewDataSource DataSource { get; set; }

        public nint SelectedRow { get; private set; } = -1;

        /// <summary>
        /// Asks the data source on every call, while AppKit keeps the count it read until
        /// ReloadData.
        /// </summary>
        public virtual nint RowCount => DataSource.GetRowCount(this);

        public void AddColumn(NSTableColumn column) => columns.Add(column);

        public NSTableColumn[] TableColumns() => columns.ToArray();

        public void ReloadData()
        {
            if (SelectedRow >= RowCount)
                SelectedRow = -1;
        }

        public void SelectRow(nint row, bool byExtendingSelection)
        {
            SelectedRow = row;
            SelectionDidChange?.Invoke(this, EventArgs.Empty);
        }
    }

    public class NSOutlineView : NSTableView
    {
        public new NSOutlineViewDataSource DataSource { get; set; }

        /// <summary>
        /// Every expandable item counts as expanded here; AppKit lists only the children of items
        /// the user has expanded.
        /// </summary>
        public override nint RowCount => Rows(null, 0).Count;

        public NSObject ItemAtRow(nint row)
        {
            List<(NSObject Item, int Level)> rows = Rows(null, 0);
            return row >= 0 && row < rows.Count ? rows[(int)row].Item : null;
        }

        /// <summary>
        /// An out-of-range row throws here; AppKit returns -1 instead.
        /// </summary>
        public nint LevelForRow(nint row) => Rows(null, 0)[(int)row].Level;

        List<(NSObject Item, int Level)> Rows(NSObject parent, int level)
        {
            List<(NSObject Item, int Level)> rows = new List<(NSObject Item, int Level)>();
            for (int index = 0; index < DataSource.GetChildrenCount(this, parent); index++)
            {
                NSObject item = DataSource.GetChild(this, index, parent);
                rows.Add((item, level));
                if (DataSource.ItemExpandable(this, item))
                    rows.AddRange(Rows(item, level + 1));
            }
            return rows;
        }
    }

    public class NSAlert : NSObject
    {
        public NSAlertStyle AlertStyle { get; set; }

        public string MessageText { get; set; }

        public NSImage Icon { get; set; }

        /// <summary>
        /// Prints the message and returns the first button's code at once; AppKit waits for the
        /// user to click a button.
        /// </summary>
        public nint RunModal()
        {
            Console.WriteLine("Alert: " + MessageText);
            return 1000;
        }
    }

    public class NSImage : NSObject
    {
        public static NSImage ImageNamed(NSImageName name) => new NSImage();
    }

    public class NSOpenPanel : NSObject
    {
        public static NSOpenPanel OpenPanel => new NSOpenPanel();

        public bool CanChooseFiles { get; set; } = true;

        public bool CanChooseDirectories { get; set; }

        public bool AllowsMultipleSelection { get; set; }

        public string[] AllowedFileTypes { get; set; }

        public NSUrl[] Urls { get; private set; }

        /// <summary>
        /// Reads paths from standard input up to an empty line and ignores the file-type and
        /// chooser settings, which AppKit's panel enforces.
        /// </summary>
        public nint RunModal()
        {
            List<NSUrl> urls = new List<NSUrl>();
            for (string line; !string.IsNullOrEmpty(line = Console.ReadLine());)
                urls.Add(new NSUrl { Path = line });
            Urls = urls.ToArray();
            return urls.Count > 0 ? 1 : 0;
        }
    }
}
