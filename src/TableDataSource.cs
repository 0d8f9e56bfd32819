using System;
using System.Collections.Generic;
using Foundation;
using AppKit;

namespace MsgViewer
{
    /// <summary>   Table data source. </summary>
    /// <seealso cref="T:AppKit.NSTableViewDataSource"/>

    public class TableDataSource : NSTableViewDataSource
    {
        /// <summary>   Initializes a new instance of the <see cref="T:MsgViewer.TableDataSource"/> class.. </summary>

        public TableDataSource() : base()
        {
        }

        /// <summary>   Gets the row count. </summary>
        /// <param name="tableView">    The table view. </param>
        public override nint GetRowCount(NSTableView tableView)
        {
            // The row count reads TableList directly. After changing the list, the table view must
            // be reloaded to pick up the change.
            return TableList.Count;
        }

        /// <summary>   Gets the value of a row for the column of that identifier. </summary>
        /// <param name="tableView">    The table view. </param>
        /// <param name="tableColumn">  The table column. </param>
        /// <param name="row">  The row. </param>
        public override NSObject GetObjectValue(NSTableView tableView, NSTableColumn tableColumn, nint row)
        {
            NSObject objectValue;
            try
            {
                // A row outside TableList throws here. The catch below logs it and shows an empty
                // cell.
                Table table = TableList[(int)row];
                // The identifiers must match the storyboard column identifiers exactly, case
                // included. An unknown column gets an empty string.
                switch (tableColumn.Identifier)
                {
                    case "From": objectValue = (NSString)table.FirstColumn; break;
                    case "To": objectValue = (NSString)table.SecondColumn; break;
                    case "Cc": objectValue = (NSString)table.ThirdColumn; break;
                    case "Bcc": objectValue = (NSString)table.ForthColumn; break;
                    case "NormalizedTo": objectValue = (NSString)table.FifthColumn; break;
                    case "NormalizedCc": objectValue = (NSString)table.SixthColumn; break;
                    case "Subject": objectValue = (NSString)table.SeventhColumn; break;
                    default: objectValue = new NSString(); break;
                }
            }
            catch (Exception ex)
            {
                String logEx = String.Format("{0} exception caught", ex);
                Log.WriteErrorLog(" " + logEx + " in TDS.GetObjectValue");
                objectValue = new NSString();
            }
            return objectValue;
        }

        /// <summary>   Gets or sets the table list. </summary>
        public List<Table> TableList = new List<Table>();
    }
}
