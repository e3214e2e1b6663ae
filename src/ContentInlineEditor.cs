/*
 * Supplies a designer inline property editor whose template is the DataTemplate stored under
 * "SourceInlineEditorTemplate" in the local Resources dictionary.
 */
using Microsoft.Windows.Design;
using Microsoft.Windows.Design.PropertyEditing;
using System.Windows;

namespace DorvaTix.Controls.Design
{
    public class ContentInlineEditor : PropertyValueEditor
    {
        private Resources fResources = new Resources();

        public ContentInlineEditor()
            : base()
        {
            base.InlineEditorTemplate = fResources["SourceInlineEditorTemplate"] as DataTemplate;
        }
    }
}
