/*
 * Registers design-time metadata. The DockingControl is shown in the toolbox and gets its context
 * menu. ToolFrame gets an adorner provider, a design-mode value provider and its context menu.
 * ToolFrameItem.Source gets the XAML-listing type converter.
 */
using System.ComponentModel;
using Microsoft.Windows.Design.Features;
using Microsoft.Windows.Design.Metadata;
using DorvaTix.DockingControl.Controls;
using System.Windows;
using Microsoft.Windows.Design;

namespace DorvaTix.Controls.Design
{
    internal class Metadata : IRegisterMetadata
    {
        public void Register()
        {
            AttributeTableBuilder lpBuilder = new AttributeTableBuilder();

            lpBuilder.AddCustomAttributes(typeof(DorvaTix.DockingControl.Controls.DockingControl), new ToolboxBrowsableAttribute(true));

            //MenuProvider
            lpBuilder.AddCustomAttributes(typeof(DorvaTix.DockingControl.Controls.DockingControl), new FeatureAttribute(typeof(DockingControlMenuProvider)));
            lpBuilder.AddCustomAttributes(typeof(ToolFrame), new FeatureAttribute(typeof(ResizeToolFrameAdornerProvider)));
            lpBuilder.AddCustomAttributes(typeof(ToolFrame), new FeatureAttribute(typeof(ToolFrameDesignModeValueProvider)));
            lpBuilder.AddCustomAttributes(typeof(ToolFrame), new FeatureAttribute(typeof(ToolFrameMenuProvider)));

            //StandardValueConverter for Source
            lpBuilder.AddCustomAttributes(typeof(ToolFrameItem), "Source", new TypeConverterAttribute(typeof(StandardValuesSourceConverter)));

            // None of the attributes apply until the built table is added to the metadata store,
            // so this call must come after every AddCustomAttributes.
            MetadataStore.AddAttributeTable(lpBuilder.CreateTable());
        }
    }
}
