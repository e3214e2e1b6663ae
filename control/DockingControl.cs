using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace DorvaTix.DockingControl.Controls
{
    /// <summary>
    /// A DockPanel whose children are the frames, each docked by its Dock; the last one fills the
    /// remaining space.
    /// </summary>
    public class DockingControl : DockPanel
    {
        public IEnumerable<ToolFrame> ToolFrames
        {
            get { return Children.OfType<ToolFrame>(); }
        }

        /// <summary>
        /// The last child when it is a frame and the panel fills with its last child, else null.
        /// </summary>
        public ToolFrame FillerToolFrame
        {
            get
            {
                if (LastChildFill == false || Children.Count == 0)
                    return null;
                return Children[Children.Count - 1] as ToolFrame;
            }
        }
    }
}
