using Foundation;
using AppKit;

namespace MsgViewer
{
    /// <summary>   Controller for new. </summary>
    /// <seealso cref="T:AppKit.NSViewController"/>

    public class NewVC : NSViewController
    {
        /// <summary>   Default constructor. </summary>

        public NewVC()
        {
        }

        /// <summary>   Load View. </summary>
        public override void LoadView()
        {
            // Builds an empty view in code; nothing is loaded from a nib or storyboard.
            View = new NSView();
        }
    }
}
