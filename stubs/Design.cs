// Stand-in for the WPF designer's API (Microsoft.Windows.Design): only what the design assembly calls.
using System;

namespace Microsoft.Windows.Design
{
    /// <summary>
    /// The designer's editing session; the host hands it to menu actions.
    /// </summary>
    public class EditingContext
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ToolboxBrowsableAttribute : Attribute
    {
        public ToolboxBrowsableAttribute(bool browsable)
        {
            Browsable = browsable;
        }

        public bool Browsable { get; private set; }
    }
}
