using System.Windows.Controls;

namespace DorvaTix.DockingControl.Controls
{
    /// <summary>
    /// One tab of a ToolFrame.
    /// </summary>
    public class ToolFrameItem : TabItem
    {
        public string Title { get; set; }

        /// <summary>
        /// The XAML URI of the item's content.
        /// </summary>
        public string Source { get; set; }
    }
}
