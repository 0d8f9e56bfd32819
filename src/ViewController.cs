using Foundation;
using System;
using System.IO;
using System.Linq;
using AppKit;
using Aspose.Email.Mapi;

namespace MsgViewer
{
    /// <summary>   Controller for the main view: the message tree, the message table and the body. </summary>
    /// <seealso cref="T:AppKit.NSViewController"/>

    public partial class ViewController : NSViewController
    {
        /// <summary>   The root Node of the message tree. </summary>
        Node rootNode;

        /// <summary>   The data source of the message table. </summary>
        TableDataSource tableDataSource = new TableDataSource();

        public ViewController(IntPtr handle) : base(handle)
        {
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            // The root has no Parent, which is how RemoveItem refuses it; the fourth argument is 1
            // for a file and 0 for a folder, which is what AddMessages checks.
            rootNode = new Node("MSG Files", Constants.EMPTYSTRING, Constants.EMPTYSTRING, 0, 0);
            OutlineView.DataSource = new TreeDataSource(rootNode);
            TableView.DataSource = tableDataSource;
            // Choosing a tree row refills the table, and choosing a table row shows that message's
            // body.
            OutlineView.SelectionDidChange += (s, e) => ShowMessages();
            TableView.SelectionDidChange += (s, e) => ShowBody();
            // Create makes the desktop folder if it is missing; the tests read the error log from
            // this folder.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop, Environment.SpecialFolderOption.Create) + "/TalsaTix/" + (Constants.PRODUCTNAMEDIR));
        }

        /// <summary>   Executes the 'Will Appear' action: the title, with " (Demo)" in the demo. </summary>
        public override void ViewWillAppear()
        {
            base.ViewWillAppear();
            View.Window.Title = Constants.PRODUCTNAMEFORIMAGE1;
            // The tests show that a missing or unreadable config file also gives the demo title.
            if (((WindowController)View.Window.WindowController).ReadEntryFromConfigFile(Constants.CONFIGFILE, "PType:").Equals("1"))
            {
                View.Window.Title += " (Demo)";
            }
        }

        /// <summary>   After an activation the title loses " (Demo)". </summary>
        public void PostActivation()
        {
            View.Window.Title = Constants.PRODUCTNAMEFORIMAGE1;
        }

        /// <summary>   Adds the chosen .msg files to the tree. </summary>
        public void AddFiles(NSObject sender)
        {
            NSOpenPanel panel = NSOpenPanel.OpenPanel;
            panel.AllowsMultipleSelection = true;
            panel.AllowedFileTypes = new string[] { "msg" };
            // 1 is the OK response; only then are the chosen URLs read.
            if (panel.RunModal() == 1)
            {
                foreach (NSUrl url in panel.Urls)
                {
                    // Chosen files go directly under the root, and choosing a file again adds a
                    // second Node for it.
                    rootNode.NodeList.Add(FileNode(url.Path, rootNode));
                }
                OutlineView.ReloadData();
            }
        }

        /// <summary>   Adds the chosen folder, its .msg files and its subfolders to the tree. </summary>
        public void AddFolder(NSObject sender)
        {
            try
            {
                NSOpenPanel panel = NSOpenPanel.OpenPanel;
                panel.CanChooseFiles = false;
                panel.CanChooseDirectories = true;
                if (panel.RunModal() == 1)
                {
                    // Only the first chosen folder is added.
                    rootNode.NodeList.Add(FolderNode(panel.Urls[0].Path, rootNode));
                    OutlineView.ReloadData();
                }
            }
            catch (Exception ex)
            {
                String logEx = String.Format("{0} exception caught", ex);
                Log.WriteErrorLog(" " + logEx + " in VC.001 func");
            }
        }

        /// <summary>   Removes the selected Node from the tree. </summary>
        public void RemoveItem(NSObject sender)
        {
            Node node = OutlineView.ItemAtRow(OutlineView.SelectedRow) as Node;
            // Null means no row is selected; a null Parent means the root is selected.
            if (node == null || node.Parent == null)
            {
                NSAlert alert = new NSAlert()
                {
                    AlertStyle = NSAlertStyle.Warning,
                    MessageText = "Please select a file or folder first."
                };
                alert.RunModal();
                return;
            }
            node.Parent.NodeList.Remove(node);
            OutlineView.ReloadData();
            // The table may be showing messages from the removed Node, so it is rebuilt from the
            // selection as it stands after the reload.
            ShowMessages();
        }

        /// <summary>   Makes a file Node. </summary>
        Node FileNode(string path, Node parent)
        {
            return new Node(Path.GetFileName(path), path, Path.GetDirectoryName(path), 1, 0) { Parent = parent };
        }

        /// <summary>   Makes a folder Node holding its .msg files and, made the same way, its subfolders. </summary>
        Node FolderNode(string path, Node parent)
        {
            string[] files = Directory.GetFiles(path, "*.msg");
            string[] folders = Directory.GetDirectories(path);
            // The file system does not guarantee an order, so paths are sorted by name to keep the
            // tree and table order stable.
            Array.Sort(files);
            Array.Sort(folders);
            // The count covers only the .msg files directly in this folder, for example 1 for a
            // folder holding one.msg and a subfolder with two more.
            Node folder = new Node(Path.GetFileName(path), path, Path.GetDirectoryName(path), 0, files.Length) { Parent = parent };
            // Subfolders are added before files, so a subfolder named sub is listed above one.msg.
            foreach (string subfolder in folders)
            {
                folder.NodeList.Add(FolderNode(subfolder, folder));
            }
            foreach (string file in files)
            {
                folder.NodeList.Add(FileNode(file, folder));
            }
            return folder;
        }

        /// <summary>   Fills the table with the messages of the selected Node. </summary>
        void ShowMessages()
        {
            tableDataSource.TableList.Clear();
            Node node = OutlineView.ItemAtRow(OutlineView.SelectedRow) as Node;
            if (node != null)
            {
                AddMessages(node);
            }
            // The body is cleared on every refill, so no stale message text stays on screen.
            BodyText.StringValue = Constants.EMPTYSTRING;
            TableView.ReloadData();
        }

        /// <summary>   Adds a Table for each .msg file that the Node is or holds at any depth. </summary>
        void AddMessages(Node node)
        {
            if (node.itemFlag == 1)
            {
                try
                {
                    // A file that cannot be read is logged and gets no row, and the other messages
                    // are still listed.
                    MapiMessage msg = MapiMessage.FromFile(node.FullName);
                    tableDataSource.TableList.Add(new Table(msg.SenderEmailAddress, msg.DisplayTo, msg.DisplayCc, msg.DisplayBcc, Addresses(msg, MapiRecipientType.MAPI_TO), Addresses(msg, MapiRecipientType.MAPI_CC), msg.Subject, msg));
                }
                catch (Exception ex)
                {
                    String logEx = String.Format("{0} exception caught", ex);
                    Log.WriteErrorLog(" " + logEx + " in VC.002 func");
                }
            }
            // This runs depth first in tree order, so the messages of a subfolder come before the
            // folder's own files.
            foreach (Node child in node.NodeList)
            {
                AddMessages(child);
            }
        }

        /// <summary>   The e-mail addresses of the message's recipients of one type, joined by "; ". </summary>
        string Addresses(MapiMessage msg, MapiRecipientType type)
        {
            // A message with no recipients of this type gives an empty string.
            return String.Join("; ", msg.Recipients.Where(r => r.RecipientType == type).Select(r => r.EmailAddress));
        }

        /// <summary>   Shows the Body of the selected message. </summary>
        void ShowBody()
        {
            // Table rows map one to one onto TableList, and -1 means no row is selected.
            BodyText.StringValue = TableView.SelectedRow < 0 ? Constants.EMPTYSTRING : tableDataSource.TableList[(int)TableView.SelectedRow].EightColumn.Body;
        }
    }
}
