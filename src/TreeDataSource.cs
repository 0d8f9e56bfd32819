/*
 * Feeds an outline view a tree whose only top-level row is the Node given to the constructor. The
 * outline view asks with a null item for the top level and with a Node for each level below, and
 * each answer comes from that Node's NodeList, HasChildren or Name. Items that are not a Node get
 * no children, no expansion and an empty string. Each exception is logged and replaced by a
 * neutral answer, so the outline view still gets a value.
 */
using System;
using Foundation;
using AppKit;

namespace MsgViewer
{
    public class TreeDataSource : NSOutlineViewDataSource
    {
        /// <summary>
        /// Root of the tree, set only by the Node constructor. With the default constructor it
        /// stays null, so each root-level call that reads it throws and falls to its catch.
        /// </summary>
        protected Node tdsNode;

        public TreeDataSource() : base()
        {
        }

        public TreeDataSource(Node tmpNode) : base()
        {
            tdsNode = tmpNode;
        }

        public override nint GetChildrenCount(NSOutlineView outlineView, NSObject item)
        {
            nint childrencount;
            try
            {
                if (item == null)
                {
                    // The top level always holds exactly one row, the root node, which GetChild
                    // returns for a null item.
                    childrencount = 1;
                }
                else
                {
                    Node treeNode = item as Node;
                    if (treeNode != null)
                    {
                        // A Node's rows are exactly its NodeList entries, in list order.
                        childrencount = treeNode.NodeList.Count;
                    }
                    else
                    {
                        childrencount = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                String logEx = String.Format("{0} exception caught", ex);
                Log.WriteErrorLog(" " + logEx + " in T2TDS.GetChildrenCount");
                childrencount = 0;
            }
            return childrencount;
        }

        public override bool ItemExpandable(NSOutlineView outlineView, NSObject item)
        {
            try
            {
                if (item == null)
                {
                    return tdsNode.HasChildren;
                }
                else
                {
                    Node treeNode = item as Node;
                    if (treeNode != null)
                        return treeNode.HasChildren;
                    else
                        return false;
                }
            }
            catch (Exception ex)
            {
                String logEx = String.Format("{0} exception caught", ex);
                Log.WriteErrorLog(" " + logEx + " in T2TDS.ItemExpandable");
                return false;
            }
        }

        public override NSObject GetObjectValue(NSOutlineView outlineView, NSTableColumn tableColumn, NSObject item)
        {
            NSObject objectValue;
            try
            {
                if (item == null)
                {
                    objectValue = (NSString)tdsNode.Name;
                }
                else
                {
                    Node treeNode = item as Node;
                    if (treeNode != null)
                    {
                        objectValue = (NSString)treeNode.Name;
                    }
                    else
                    {
                        objectValue = new NSString();
                    }
                }
            }
            catch (Exception ex)
            {
                String logEx = String.Format("{0} exception caught", ex);
                Log.WriteErrorLog(" " + logEx + " in T2TDS.GetObjectValue");
                // On failure the row shows the root's name instead of a blank string.
                objectValue = (NSString)tdsNode.Name;
            }
            return objectValue;
        }

        public override NSObject GetChild(NSOutlineView outlineView, nint childIndex, NSObject item)
        {
            try
            {
                if (item == null)
                {
                    return tdsNode;
                }
                else
                {
                    // The direct cast expects the outline view to pass back only Nodes this source
                    // handed out. A non-Node item or an index outside NodeList throws and is
                    // caught below.
                    return ((Node)item).NodeList[(int)childIndex];
                }
            }
            catch (Exception ex)
            {
                String logEx = String.Format("{0} exception caught", ex);
                Log.WriteErrorLog(" " + logEx + " in T2TDS.GetChild");
            }
            // Reached only after a logged exception; the root node is returned in place of the
            // requested child.
            return tdsNode;
        }
    } //treeDataSourceClassEnds
}
