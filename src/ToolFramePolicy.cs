using System.Collections.Generic;

using Microsoft.Windows.Design.Policies;
using Microsoft.Windows.Design.Model;

namespace DorvaTix.Controls.Design
{
    //makes an element that has a parent act as its own selection surrogate
    //http://msdn.microsoft.com/en-us/library/cc834793.aspx#ModelItemCreation
    internal class ToolFramePolicy : PrimarySelectionPolicy
    {
        /// <summary>
        /// Reporting itself as a surrogate lets the designer ask GetSurrogateItems which item to
        /// select.
        /// </summary>
        public override bool IsSurrogate
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// A root item with no parent yields nothing; any item with a parent yields only itself.
        /// </summary>
        public override IEnumerable<ModelItem> GetSurrogateItems(ModelItem item)
        {
            ModelItem parent = item.Parent;
            if (null != parent)
            {
                yield return item;
            }
        }
    }
}
