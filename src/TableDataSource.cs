using System;
using System.Collections.Generic;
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
            return TableList.Count;
        }

        /// <summary>   Gets or sets the table list. </summary>
        public List<Table> TableList = new List<Table>();
    }
}
