// Stand-in for the WPF designer's API (Microsoft.Windows.Design.Policies): only what the design assembly calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Windows.Design.Model;

namespace Microsoft.Windows.Design.Policies
{
    /// <summary>
    /// Decides which items a feature provider applies to; this one follows the primary selection.
    /// </summary>
    public class PrimarySelectionPolicy
    {
        public virtual bool IsSurrogate
        {
            get { return false; }
        }

        public virtual IEnumerable<ModelItem> GetSurrogateItems(ModelItem item)
        {
            return Enumerable.Empty<ModelItem>();
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class UsesItemPolicyAttribute : Attribute
    {
        public UsesItemPolicyAttribute(Type itemPolicyType)
        {
            ItemPolicyType = itemPolicyType;
        }

        public Type ItemPolicyType { get; private set; }
    }
}
