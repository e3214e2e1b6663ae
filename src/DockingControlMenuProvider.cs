/*
 * Gives the selected DockingControl a design-time context menu with one action, which appends a
 * new, default-initialized ToolFrame to the selection's content collection.
 */
using System;

using Microsoft.Windows.Design;
using Microsoft.Windows.Design.Interaction;
using Microsoft.Windows.Design.PropertyEditing;
using Microsoft.Windows.Design.Policies;
using Microsoft.Windows.Design.Model;
using System.Windows;
using DorvaTix.DockingControl.Controls;

namespace DorvaTix.Controls.Design
{
    public class DockingControlMenuProvider : PrimarySelectionContextMenuProvider
    {
        private MenuAction fAddToolFrame;

        public DockingControlMenuProvider()
            : base()
        {
            this.fAddToolFrame = new MenuAction("Add ToolFrame");
            this.fAddToolFrame.Execute += new EventHandler<MenuActionEventArgs>(fAddToolFrame_Execute);

            Items.Add(this.fAddToolFrame);
        }

        void fAddToolFrame_Execute(object sender, MenuActionEventArgs e)
        {
            ModelItem lpModel = e.Selection.PrimarySelection;

            // The item is created through the model factory rather than as a plain control, so the
            // addition goes through the designer's editing model.
            ModelItem lpItem = ModelFactory.CreateItem(e.Context, typeof(ToolFrame), CreateOptions.InitializeDefaults);
            lpModel.Content.Collection.Add(lpItem);
        }
    }
}
