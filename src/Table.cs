using Foundation;
using AppKit;
using Aspose.Email.Mapi;

namespace MsgViewer
{
    /// <summary>   Table Class. </summary>

    public class Table
    {
        /// <summary>   Gets or sets the First Column ie From of current message. </summary>
        public string FirstColumn { get; set; }=Constants.EMPTYSTRING;

        /// <summary>   Gets or sets the Second Columns ie To of current message. </summary>
        public string SecondColumn { get; set; } = Constants.EMPTYSTRING;

        /// <summary>   Gets or sets the Third Columns ie Cc of current message. </summary>
        public string ThirdColumn { get; set; } = Constants.EMPTYSTRING;

        /// <summary>   Gets or sets the Forth Columns ie Bcc of current message. </summary>
        public string ForthColumn { get; set; } = Constants.EMPTYSTRING;

        /// <summary>   Gets or sets the Fifth Columns ie Normalized To of current message. </summary>
        public string FifthColumn { get; set; } = Constants.EMPTYSTRING;

        /// <summary>   Gets or sets the Sixth Columns ie Normalized CC of current message. </summary>
        public string SixthColumn { get; set; } = Constants.EMPTYSTRING;

        /// <summary>   Gets or sets the Seventh Columns ie subject of current message. </summary>
        public string SeventhColumn { get; set; } = Constants.EMPTYSTRING;

        /// <summary>   Initializes a new instance of the <see cref="T:MsgViewer.Table"/> class. </summary>
        public Table()
        {
        }

        /// <summary>   Gets or sets the Eigth Columns ie Entire mail message. </summary>
        public MapiMessage EightColumn { get; set; }

        /// <summary>   Initializes a new instance of the <see cref="T:MsgViewer.Table"/> class. </summary>
        /// <param name="FirstColumn">  The first column. </param>
        /// <param name="SecondColumn"> The second column. </param>
        /// <param name="ThirdColumn">  The third column. </param>
        /// <param name="ForthColumn">  The forth column. </param>
        /// <param name="FifthColumn">  The fifth column. </param>
        /// <param name="SixColumn">    The six column. </param>
        /// <param name="SevenColumn">  The seven column. </param>
        /// <param name="obj">          The object. </param>
        public Table(string FirstColumn,string SecondColumn, string ThirdColumn, string ForthColumn, string FifthColumn, string SixColumn, string SevenColumn, MapiMessage obj)
        {
            // The arguments are stored as given. A null argument replaces the EMPTYSTRING default,
            // so the defaults hold only for the parameterless constructor.
            this.FirstColumn = FirstColumn;
            this.SecondColumn = SecondColumn;
            this.ThirdColumn = ThirdColumn;
            this.ForthColumn = ForthColumn;
            this.FifthColumn = FifthColumn;
            // The arguments are positional in display order: From, To, Cc, Bcc, NormalizedTo,
            // NormalizedCc, Subject. Swapping two arguments swaps what those columns show, with no
            // error.
            this.SixthColumn = SixColumn;
            this.SeventhColumn = SevenColumn;
            // Holds the whole MapiMessage for later use. TableDataSource maps no column to it, so
            // it is never displayed in a cell.
            this.EightColumn = obj;
        }
    }
}
