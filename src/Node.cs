using Foundation;
using AppKit;
using CoreGraphics;
using System.Collections.Generic;

namespace MsgViewer
{
    /// <summary>   Node Class. </summary>
    /// <seealso cref="T:Foundation.NSObject"/>

    public class Node : NSObject
    {
        /// <summary>   Gets or sets the Name of folder. </summary>
        public string Name { get; set; }

        /// <summary>   Gets or sets the Full Name of folder with extension. </summary>
        public string FullName { get; set; }

        /// <summary>   Gets or sets the Parent folder object. </summary>
        public Node Parent;

        /// <summary>   Gets or sets the File Flag. </summary>
        /// <value> if flag value is 0, then item is a Folder Item. If flag value is 1 then
        ///         item is a File item. </value>
        public int itemFlag { get; set; }

        /// <summary>   Gets or sets the Root Path for current Folder or File. </summary>
        public string root;

        /// <summary>   Gets or sets the State. </summary>
        public int State { get; set; }

        /// <summary>   List of Childs of current assigned Folder Item. </summary>
        public IList<Node> leaf = new List<Node>();

        /// <summary>   Initializes a new instance of the <see cref="T:MsgViewer.Node"/> class. </summary>
        public Node() : base()
        {
        }

        /// <summary>   Gets or sets the Node List. </summary>
        public IList<Node> NodeList
        {
            get { return leaf; }
            // Replacing the list also changes HasChildren. Assigning null makes HasChildren and
            // the tree data source's child count throw.
            set { leaf = value; }
        }

        /// <summary>   Gets a value indicating whether this instance has child nodes. </summary>
        public bool HasChildren
        {
            // Depends only on leaf, not on itemFlag, so a folder with no children reports false.
            get { return this.leaf.Count > 0; }
        }

        /// <summary>
        /// Read-only after construction. The parameterless constructor leaves it at 0.
        /// </summary>
        public int fileCount { get; } = 0;

        /// <summary>   Initializes a new instance of the <see cref="T:MsgViewer.Node"/> class. </summary>
        /// <param name="fldname">  The fldname. </param>
        /// <param name="FullAddr"> The full address. </param>
        /// <param name="rootName"> Name of the root. </param>
        /// <param name="flag">     The flag. </param>
        /// <param name="count">    The count. </param>
        public Node(string fldname, string FullAddr, string rootName, int flag, int count) : base()
        {
            Name = fldname;
            FullName = FullAddr;
            itemFlag = flag;
            root = rootName;
            // Stored as given; it is not derived from leaf, so the two can disagree.
            fileCount = count;
        }

        /// <summary>   Converts this object to a string. </summary>
        /// <returns>   A string that represents this object. </returns>
        public override string ToString()
        {
            // Throws NullReferenceException when Name is null, as it is after the parameterless
            // constructor.
            return this.Name.ToString();
        }
    }
}
