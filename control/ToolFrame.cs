using System.Windows;
using System.Windows.Controls;

namespace DorvaTix.DockingControl.Controls
{
    /// <summary>
    /// A tabbed frame of ToolFrameItems inside a DockingControl.
    /// </summary>
    public class ToolFrame : TabControl
    {
        public static readonly DependencyProperty LocationProperty =
            DependencyProperty.Register("Location", typeof(Location), typeof(ToolFrame), new FrameworkPropertyMetadata(Location.Visible));

        /// <summary>
        /// The DockPanel's own attached Dock, so the owner lays the frame out by it; Top when unset.
        /// </summary>
        public static readonly DependencyProperty DockProperty =
            DockPanel.DockProperty.AddOwner(typeof(ToolFrame), new FrameworkPropertyMetadata(Dock.Top));

        /// <summary>
        /// The Name of the frame this one sits beside.
        /// </summary>
        public static readonly DependencyProperty RelativeToProperty =
            DependencyProperty.Register("RelativeTo", typeof(string), typeof(ToolFrame));

        public Location Location
        {
            get { return (Location)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }

        public Dock Dock
        {
            get { return (Dock)GetValue(DockProperty); }
            set { SetValue(DockProperty, value); }
        }

        public string RelativeTo
        {
            get { return (string)GetValue(RelativeToProperty); }
            set { SetValue(RelativeToProperty, value); }
        }

        public DockingControl Owner
        {
            get { return Parent as DockingControl; }
        }

        public new ToolFrameItem SelectedItem
        {
            get { return base.SelectedItem as ToolFrameItem; }
        }
    }
}
