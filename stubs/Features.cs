// Stand-in for the WPF designer's API (Microsoft.Windows.Design.Features): only what the design assembly calls.
using System;

namespace Microsoft.Windows.Design.Features
{
    /// <summary>
    /// Names a feature provider (menu, adorner, design-mode value) for the type it is attached to.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class FeatureAttribute : Attribute
    {
        public FeatureAttribute(Type featureProviderType)
        {
            FeatureProviderType = featureProviderType;
        }

        public Type FeatureProviderType { get; private set; }
    }
}
