/*
 * Code-behind for a XAML resource dictionary; each construction loads its resources, such as the
 * inline editor template, through InitializeComponent.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Markup;
using Microsoft.Windows.Design;
using Microsoft.Windows.Design.Model;
using Microsoft.Windows.Design.PropertyEditing;
using Microsoft.Windows.Design.Metadata;
using System.Windows;
using Microsoft.Windows.Design.Interaction;
using Microsoft.Windows.Design.Policies;
using Microsoft.Windows.Design.Features;
using DorvaTix.Controls.Design.Properties;

using Rsx = DorvaTix.Controls.Design.Properties.Resources;

namespace DorvaTix.Controls.Design
{
    public partial class Resources : ResourceDictionary
    {
        public Resources()
            : base()
        {
            // Without this call the dictionary stays empty and key lookups return null.
            InitializeComponent();
        }
    }
}
