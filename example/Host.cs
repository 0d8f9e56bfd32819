// Stand-in for Cocoa, the host that starts MsgViewer: it makes the main window as the storyboard would, then plays the person's actions, one a line of standard input.
using System;
using System.Linq;
using System.Reflection;
using AppKit;
using Foundation;
using MsgViewer;

public class Host
{
    /// <summary>
    /// The IntPtr constructor is the one that, in the Foundation stub, fills every [Outlet]
    /// property with a new instance, so TableView, OutlineView, BodyText and the toolbar items
    /// exist before anything below touches them.
    /// </summary>
    public WindowController Controller = new WindowController(IntPtr.Zero);
    public ViewController Content = new ViewController(IntPtr.Zero);
    /// <summary>
    /// The open dialog's controller, or null; Do drops it once its window is closed, and selectors
    /// are looked up on it before the other two controllers.
    /// </summary>
    public NSViewController Dialog;

    public static void Main()
    {
        Host host = new Host();
        Console.WriteLine(host.Show());
        for (string line; (line = Console.ReadLine()) != null;)
        {
            try
            {
                host.Do(line);
            }
            catch (Exception ex)
            {
                // Actions run through MethodInfo.Invoke, which wraps what they throw in a
                // TargetInvocationException, so the inner message is the one worth printing.
                Console.WriteLine("Not done: " + (ex.InnerException ?? ex).Message);
            }
            Console.WriteLine(host.Show());
        }
    }

    public Host()
    {
        Controller.Window = new NSWindow { WindowController = Controller };
        Controller.ContentViewController = Content;
        // ViewWillAppear sets View.Window.Title and casts View.Window.WindowController, so this
        // link and the one above must exist before it is called.
        Content.View.Window = Controller.Window;
        // Show prints one cell per column in this order, so every expected table row is these
        // seven values joined by " | ".
        foreach (string identifier in new[] { "From", "To", "Cc", "Bcc", "NormalizedTo", "NormalizedCc", "Subject" })
            Outlet<NSTableView>(Content, "TableView").AddColumn(new NSTableColumn(identifier));
        Controller.AwakeFromNib();
        Content.ViewDidLoad();
        Content.ViewWillAppear();
    }

    /// <summary>
    /// Designer outlets are private properties, hence NonPublic; a misspelled name makes
    /// GetProperty return null and the call throw.
    /// </summary>
    public static T Outlet<T>(NSObject owner, string name) => (T)owner.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

    /// <summary>
    /// Every NSTextField outlet, in the order reflection returns; "type" writes into the first,
    /// which for ActivateLicDlg is its only outlet, LicenseKeyText.
    /// </summary>
    static NSTextField[] Fields(NSObject owner) => owner.GetType().GetProperties(BindingFlags.Instance | BindingFlags.NonPublic).Select(p => p.GetValue(owner)).OfType<NSTextField>().ToArray();

    public void Do(string line)
    {
        // The limit of 2 keeps spaces inside the typed text: "type AB 12" gives words[1] = "AB
        // 12".
        string[] words = line.Split(' ', 2);
        if (line.EndsWith(":"))
        {
            // First throws when no controller exports the selector; Main reports that as "Not
            // done".
            NSObject target = new NSObject[] { Dialog, Controller, Content }.First(o => o != null && Action(o, line) != null);
            Action(target, line).Invoke(target, new object[] { target });
        }
        else if (words[0] == "select" || words[0] == "row")
            Outlet<NSTableView>(Content, words[0] == "row" ? "TableView" : "OutlineView").SelectRow(int.Parse(words[1]), false);
        else if (words[0] == "type")
            Fields(Dialog)[0].StringValue = words[1];
        else
        {
            // Only these two segue names open a dialog; any other line lands here and throws.
            Dialog = line == "AboutUS" ? new AboutUsDlg(IntPtr.Zero) : line == "Activation" ? new ActivateLicDlg(IntPtr.Zero) : throw new ArgumentException("unknown action " + line);
            Controller.PrepareForSegue(new NSStoryboardSegue(line, Controller, Dialog), Controller);
            // A window of its own lets Close or DismissViewController mark the dialog hidden,
            // which the check below detects.
            Dialog.View.Window = new NSWindow();
            Dialog.ViewDidLoad();
            Dialog.ViewWillAppear();
        }
        // Clearing Dialog removes the "Dialog:" line from Show and keeps later selectors from
        // reaching the closed controller.
        if (Dialog != null && !Dialog.View.Window.IsVisible)
            Dialog = null;
    }

    /// <summary>
    /// ActionAttribute derives from ExportAttribute, so this lookup finds [Action] partial methods
    /// too; those are private, hence NonPublic.
    /// </summary>
    static MethodInfo Action(NSObject target, string selector) => target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(m => m.GetCustomAttribute<ExportAttribute>()?.Selector == selector);

    public string Show()
    {
        NSOutlineView tree = Outlet<NSOutlineView>(Content, "OutlineView");
        NSTableView table = Outlet<NSTableView>(Content, "TableView");
        string shown = Controller.Window.Title + " | Activate " + Outlet<NSToolbarItem>(Controller, "ActivateButton").Enabled + " | Buy " + Outlet<NSToolbarItem>(Controller, "BuyButton").Enabled + "\nTree:";
        // Rows are indented two spaces per level: the root "MSG Files" sits at level 0, and a file
        // added under it prints as "  one.msg".
        for (int row = 0; row < tree.RowCount; row++)
            shown += "\n" + new string(' ', 2 * (int)tree.LevelForRow(row)) + tree.DataSource.GetObjectValue(tree, null, tree.ItemAtRow(row));
        shown += "\nTable:";
        for (int row = 0; row < table.RowCount; row++)
            shown += "\n" + string.Join(" | ", table.TableColumns().Select(column => table.DataSource.GetObjectValue(table, column, row)));
        shown += "\nBody: " + Outlet<NSTextField>(Content, "BodyText").StringValue;
        if (Dialog != null)
            shown += "\nDialog: " + string.Join(" | ", Fields(Dialog).Select(field => field.StringValue));
        return shown;
    }
}
