// Stand-in for the WPF designer's API (Microsoft.Windows.Design.PropertyEditing): only what the design assembly calls.
using System.Windows;

namespace Microsoft.Windows.Design.PropertyEditing
{
    /// <summary>
    /// A property editor; the property inspector shows its inline template in the property's row.
    /// </summary>
    public class PropertyValueEditor
    {
        public DataTemplate InlineEditorTemplate { get; set; }
    }
}
