/*
 * Adds a design-time context menu to a selected ToolFrame for editing its Location, Dock and
 * relative-to values and for adding frames or items. The constructor builds the menu tree once and
 * keeps the checkable actions in fields. Before the menu shows, the update handler clears all
 * checks and the relative-to list, then re-marks them from the primary selection's current model
 * values. Each execute handler writes one value through the ModelItem property API, so the change
 * goes into the designer's model rather than only the live control.
 */
using System;
using System.ComponentModel;

using Microsoft.Windows.Design;
using Microsoft.Windows.Design.Interaction;
using Microsoft.Windows.Design.PropertyEditing;
using Microsoft.Windows.Design.Policies;
using Microsoft.Windows.Design.Model;
using System.Windows;
using DorvaTix.DockingControl.Controls;
using System.Windows.Controls;

namespace DorvaTix.Controls.Design
{
    public class ToolFrameMenuProvider : PrimarySelectionContextMenuProvider
    {
        private MenuAction fAddToolFrame;
        private MenuAction fAddToolFrameItem;

        /// <summary>
        /// The four Location actions work as one choice: the update handler checks exactly one of
        /// them for the selected frame.
        /// </summary>
        private MenuAction fSetLocationHidden;
        private MenuAction fSetLocationVisible;
        private MenuAction fSetLocationFloating;
        private MenuAction fSetLocationCollapsed;

        /// <summary>
        /// The same holds for Dock: the update handler leaves exactly one of these four checked.
        /// </summary>
        private MenuAction fSetDockTop;
        private MenuAction fSetDockBottom;
        private MenuAction fSetDockLeft;
        private MenuAction fSetDockRight;

        /// <summary>
        /// Its items are not fixed; they are cleared and rebuilt from the owner's other frames
        /// every time the menu is updated.
        /// </summary>
        private MenuGroup fSetRelativeTo;

        public ToolFrameMenuProvider()
            : base()
        {
            // The first argument is the group's identifier and the second the caption shown in the
            // menu; HasDropDown shows its actions as a submenu.
            MenuGroup lpLocation = new MenuGroup("SetLocationGroup", "Location");
            lpLocation.HasDropDown = true;

            this.fSetLocationVisible = new MenuAction("Visible");
            // Checkable lets the menu show the check mark set in the update handler.
            this.fSetLocationVisible.Checkable = true;
            this.fSetLocationVisible.Execute += new EventHandler<MenuActionEventArgs>(fSetLocationVisible_Execute);
            lpLocation.Items.Add(this.fSetLocationVisible);

            this.fSetLocationHidden = new MenuAction("Hidden");
            this.fSetLocationHidden.Checkable = true;
            this.fSetLocationHidden.Execute += new EventHandler<MenuActionEventArgs>(fSetLocationHidden_Execute);
            lpLocation.Items.Add(this.fSetLocationHidden);

            this.fSetLocationCollapsed = new MenuAction("Collapsed");
            this.fSetLocationCollapsed.Checkable = true;
            this.fSetLocationCollapsed.Execute += new EventHandler<MenuActionEventArgs>(fSetLocationCollapsed_Execute);
            lpLocation.Items.Add(this.fSetLocationCollapsed);

            this.fSetLocationFloating = new MenuAction("Floating");
            this.fSetLocationFloating.Checkable = true;
            this.fSetLocationFloating.Execute += new EventHandler<MenuActionEventArgs>(fSetLocationFloating_Execute);
            lpLocation.Items.Add(this.fSetLocationFloating);

            Items.Add(lpLocation);

            MenuGroup lpDock = new MenuGroup("SetDockGroup", "Dock");
            lpDock.HasDropDown = true;

            this.fSetDockTop = new MenuAction("Top");
            this.fSetDockTop.Checkable = true;
            this.fSetDockTop.Execute += new EventHandler<MenuActionEventArgs>(fSetDockTop_Execute);
            lpDock.Items.Add(this.fSetDockTop);

            this.fSetDockBottom = new MenuAction("Bottom");
            this.fSetDockBottom.Checkable = true;
            this.fSetDockBottom.Execute += new EventHandler<MenuActionEventArgs>(fSetDockBottom_Execute);
            lpDock.Items.Add(this.fSetDockBottom);

            this.fSetDockLeft = new MenuAction("Left");
            this.fSetDockLeft.Checkable = true;
            this.fSetDockLeft.Execute += new EventHandler<MenuActionEventArgs>(fSetDockLeft_Execute);
            lpDock.Items.Add(this.fSetDockLeft);

            this.fSetDockRight = new MenuAction("Right");
            this.fSetDockRight.Checkable = true;
            this.fSetDockRight.Execute += new EventHandler<MenuActionEventArgs>(fSetDockRight_Execute);
            lpDock.Items.Add(this.fSetDockRight);

            Items.Add(lpDock);

            this.fSetRelativeTo = new MenuGroup("SetRelativeTo", "Relative to");
            this.fSetRelativeTo.HasDropDown = true;
            Items.Add(this.fSetRelativeTo);

            // Unlike the Location and Dock actions, these are plain commands with no check state.
            this.fAddToolFrame = new MenuAction("Add ToolFrame");
            this.fAddToolFrame.Execute += new EventHandler<MenuActionEventArgs>(fAddToolFrame_Execute);

            Items.Add(this.fAddToolFrame);

            this.fAddToolFrameItem = new MenuAction("Add ToolFrameItem");
            this.fAddToolFrameItem.Execute += new EventHandler<MenuActionEventArgs>(fAddToolFrameItem_Execute);
            Items.Add(this.fAddToolFrameItem);

            // UpdateItemStatus fires before the menu is shown, so the check marks and relative-to
            // entries reflect the current selection rather than the state at construction.
            UpdateItemStatus += new EventHandler<MenuActionEventArgs>(ToolFrameMenuProvider_UpdateItemStatus);
        }

        /// <summary>
        /// Rebuilds the menu state from scratch. It resets all eight checks and empties the
        /// relative-to group first, so nothing from a previously selected frame is left behind. It
        /// then marks the current values of the primary selection.
        /// </summary>
        void ToolFrameMenuProvider_UpdateItemStatus(object sender, MenuActionEventArgs e)
        {
            //set all items to unchecked
            this.fSetLocationHidden.Checked = false;
            this.fSetLocationVisible.Checked = false;
            this.fSetLocationFloating.Checked = false;
            this.fSetLocationCollapsed.Checked = false;

            this.fSetDockTop.Checked = false;
            this.fSetDockBottom.Checked = false;
            this.fSetDockLeft.Checked = false;
            this.fSetDockRight.Checked = false;

            // Without this clear, each opening would append another copy of every relative-to
            // entry.
            this.fSetRelativeTo.Items.Clear();

            //Check for changes
            ModelItem lpModel = e.Selection.PrimarySelection;

            // With nothing selected, every item stays unchecked and the relative-to list stays
            // empty.
            if (lpModel != null)
            {
                //Check for Location property
                if (lpModel.Properties[ToolFrame.LocationProperty].IsSet == true)
                {
                    // IsSet is true only when the item carries its own value for the property;
                    // ComputedValue then gives the effective enum value to map onto one action.
                    Location lpLocation = (Location)lpModel.Properties[ToolFrame.LocationProperty].ComputedValue;

                    switch (lpLocation)
                    {
                        case Location.Collapsed:
                            this.fSetLocationCollapsed.Checked = true;
                            break;
                        case Location.Floating:
                            this.fSetLocationFloating.Checked = true;
                            break;
                        case Location.Hidden:
                            this.fSetLocationHidden.Checked = true;
                            break;
                        case Location.Visible:
                            this.fSetLocationVisible.Checked = true;
                            break;
                        default:
                            // A value outside the four handled members, such as an integer cast to
                            // Location, aborts the update with NotSupportedException.
                            throw new NotSupportedException("Invalid location.");
                    }
                }
                else
                    this.fSetLocationVisible.Checked = true; //Standard value

                //Check for Dock property
                if (lpModel.Properties[ToolFrame.DockProperty].IsSet == true)
                {
                    // This is the same mapping as for Location: an explicit Dock value checks its
                    // own entry, and an unset one checks Top.
                    Dock lpDock = (Dock)lpModel.Properties[ToolFrame.DockProperty].ComputedValue;

                    switch (lpDock)
                    {
                        case Dock.Bottom:
                            this.fSetDockBottom.Checked = true;
                            break;
                        case Dock.Left:
                            this.fSetDockLeft.Checked = true;
                            break;
                        case Dock.Right:
                            this.fSetDockRight.Checked = true;
                            break;
                        case Dock.Top:
                            this.fSetDockTop.Checked = true;
                            break;
                        default:
                            // Any unhandled Dock value throws NotSupportedException here as well.
                            throw new NotSupportedException("Invalid Dock.");
                    }
                }
                else
                    this.fSetDockTop.Checked = true; //Standard value

                //Add relativeTo
                ToolFrame lpFrame = lpModel.View as ToolFrame; //Check for design item

                // The relative-to entries need the live control behind the model item, reached
                // through View; when View is not a ToolFrame, no entries are added.
                if (lpFrame != null)
                {
                    // Candidates come from the frame's owner, so a frame without an owner gets an
                    // empty relative-to list.
                    if (lpFrame.Owner != null)
                    {
                        foreach (ToolFrame lpItem in lpFrame.Owner.ToolFrames)
                        {
                            //Make sure owner has an x:Name and is not the same as the current ToolFrame
                            String lpName = lpItem.Name;

                            // Unnamed frames are skipped because the chosen entry is stored as a
                            // name in RelativeTo, and the selected frame is left out of its own
                            // list.
                            if (String.IsNullOrEmpty(lpName) == false && lpItem != lpFrame)
                            {
                                //Make a name using the Name of the ToolFrame and the Title of its selected item
                                if (lpItem.SelectedItem != null)
                                    lpName = lpName + "(" + lpItem.SelectedItem.Title + ")";
                                //Add a menu item
                                MenuAction lpAction = new MenuAction(lpName);
                                // The display name may carry a title suffix, e.g. "Left(Output)";
                                // choosing it writes only the frame name before the "(".
                                lpAction.Checkable = true;
                                // All generated entries share one handler, which recovers the
                                // target frame from the entry's display name.
                                lpAction.Execute += new EventHandler<MenuActionEventArgs>(RelativeToAction_Execute);
                                //Check current item - compare by name as compare by item might not working in design mode
                                if (lpFrame.RelativeTo == lpItem.Name)
                                    lpAction.Checked = true;

                                // Suppose the owner frames are "Main" (selected item titled
                                // "Files"), "Side" (no selected item) and an unnamed frame, and
                                // "Side" is selected. They give one entry, "Main(Files)", which is
                                // checked when RelativeTo is "Main".
                                this.fSetRelativeTo.Items.Add(lpAction);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the clicked entry's frame name into RelativeTo, without the "(Title)" suffix
        /// appended when the menu was built; a frame's Name never holds a parenthesis.
        /// </summary>
        void RelativeToAction_Execute(object sender, MenuActionEventArgs e)
        {
            ModelItem lpModel = e.Selection.PrimarySelection;
            MenuAction lpAction = sender as MenuAction;

            // Both the selection and an action sender are needed; otherwise the click does
            // nothing.
            if (lpModel != null && lpAction != null)
            {
                // Split on '(' keeps the text before the first parenthesis; a name shown without a
                // title, such as "Main", splits to ["Main"] and is written whole.
                lpModel.Properties[ToolFrame.RelativeToProperty].SetValue(lpAction.DisplayName.Split('(')[0]);
            }
        }

        /// <summary>
        /// Adds a new, default-initialized ToolFrameItem to the selected frame's content
        /// collection, through the model so the designer records it.
        /// </summary>
        void fAddToolFrameItem_Execute(object sender, MenuActionEventArgs e)
        {
            ModelItem lpModel = e.Selection.PrimarySelection;

            if (lpModel != null)
            {
                ModelItem lpItem = ModelFactory.CreateItem(e.Context, typeof(ToolFrameItem), CreateOptions.InitializeDefaults);
                lpModel.Content.Collection.Add(lpItem);
            }
        }

        /// <summary>
        /// Adds a new ToolFrame as a sibling of the selected one: it goes into the content
        /// collection of the selection's parent, not into the selected frame.
        /// </summary>
        void fAddToolFrame_Execute(object sender, MenuActionEventArgs e)
        {
            ModelItem lpModel = e.Selection.PrimarySelection;
            lpModel = lpModel.Parent;

            ModelItem lpItem = ModelFactory.CreateItem(e.Context, typeof(ToolFrame), CreateOptions.InitializeDefaults);
            lpModel.Content.Collection.Add(lpItem);
        }

        /// <summary>
        /// Each Location and Dock handler writes one fixed enum value through the model property,
        /// which marks it as set; the next update then checks that entry through the IsSet branch.
        /// </summary>
        void fSetLocationFloating_Execute(object sender, MenuActionEventArgs e)
        {
            ModelItem lpModel = e.Selection.PrimarySelection;

            if (lpModel != null)
            {
                lpModel.Properties[ToolFrame.LocationProperty].SetValue(Location.Floating);
            }
        }

        void fSetLocationCollapsed_Execute(object sender, MenuActionEventArgs e)
        {
            ModelItem lpModel = e.Selection.PrimarySelection;

            if (lpModel != null)
            {
                lpModel.Properties[ToolFrame.LocationProperty].SetValue(Location.Collapsed);
            }
        }

        void fSetLocationHidden_Execute(object sender, MenuActionEventArgs e)
        {
            ModelItem lpModel = e.Selection.PrimarySelection;

            if (lpModel != null)
            {
                lpModel.Properties[ToolFrame.LocationProperty].SetValue(Location.Hidden);
            }
        }

        void fSetLocationVisible_Execute(object sender, MenuActionEventArgs e)
        {
            ModelItem lpModel = e.Selection.PrimarySelection;

            if (lpModel != null)
            {
                // Visible is written explicitly even though an unset Location is already shown as
                // Visible, so afterwards the property counts as set.
                lpModel.Properties[ToolFrame.LocationProperty].SetValue(Location.Visible);
            }
        }

        void fSetDockRight_Execute(object sender, MenuActionEventArgs e)
        {
            ModelItem lpModel = e.Selection.PrimarySelection;

            if (lpModel != null)
            {
                lpModel.Properties[ToolFrame.DockProperty].SetValue(Dock.Right);
            }
        }

        void fSetDockLeft_Execute(object sender, MenuActionEventArgs e)
        {
            ModelItem lpModel = e.Selection.PrimarySelection;

            if (lpModel != null)
            {
                lpModel.Properties[ToolFrame.DockProperty].SetValue(Dock.Left);
            }
        }

        void fSetDockBottom_Execute(object sender, MenuActionEventArgs e)
        {
            ModelItem lpModel = e.Selection.PrimarySelection;

            if (lpModel != null)
            {
                lpModel.Properties[ToolFrame.DockProperty].SetValue(Dock.Bottom);
            }
        }

        void fSetDockTop_Execute(object sender, MenuActionEventArgs e)
        {
            ModelItem lpModel = e.Selection.PrimarySelection;

            if (lpModel != null)
            {
                // Choosing Top likewise sets Dock explicitly, turning the default Top into a set
                // value.
                lpModel.Properties[ToolFrame.DockProperty].SetValue(Dock.Top);
            }
        }
    }
}
