/*
 * Loads the design assembly by name, runs each metadata registration class in it, then prints what
 * the metadata store holds for the docking control, the frame and the item's Source property.
 * Registration must finish before any Print call, because Print only reads back the tables that
 * the Register calls added; printed earlier, each heading would list no attributes.
 */
using System;
using System.ComponentModel;
using System.Reflection;

using DorvaTix.DockingControl.Controls;
using Microsoft.Windows.Design;
using Microsoft.Windows.Design.Features;
using Microsoft.Windows.Design.Metadata;

namespace DorvaTix.Controls.Design.Example
{
    /// <summary>
    /// Does the WPF designer's part of loading the design assembly: discover, create, Register, print.
    /// </summary>
    static class Program
    {
        static void Main()
        {
            Assembly lpAssembly = Assembly.Load("DorvaTix.DockingControl.Design");
            foreach (Type lpType in lpAssembly.GetTypes())
            {
                // Only concrete classes that implement IRegisterMetadata are created; the true
                // argument lets Activator use a non-public parameterless constructor too, so
                // registration classes need not be public.
                if (typeof(IRegisterMetadata).IsAssignableFrom(lpType) && lpType.IsClass && !lpType.IsAbstract)
                    ((IRegisterMetadata)Activator.CreateInstance(lpType, true)).Register();
            }

            Print(typeof(DorvaTix.DockingControl.Controls.DockingControl), null);
            Print(typeof(ToolFrame), null);
            Print(typeof(ToolFrameItem), "Source");
        }

        /// <summary>
        /// Prints a heading, the bare type name for a null member or Type.Member otherwise
        /// (ToolFrameItem.Source), then one indented line for each toolbox, feature or converter
        /// attribute found; attributes of any other kind are skipped without output.
        /// </summary>
        static void Print(Type type, string memberName)
        {
            Console.WriteLine(memberName == null ? type.Name : type.Name + "." + memberName);
            foreach (Attribute lpAttribute in MetadataStore.GetAttributes(type, memberName))
            {
                if (lpAttribute is ToolboxBrowsableAttribute)
                    Console.WriteLine("  toolbox: " + ((ToolboxBrowsableAttribute)lpAttribute).Browsable);
                else if (lpAttribute is FeatureAttribute)
                    Console.WriteLine("  feature: " + ((FeatureAttribute)lpAttribute).FeatureProviderType.FullName);
                else if (lpAttribute is TypeConverterAttribute)
                    Console.WriteLine("  converter: " + ((TypeConverterAttribute)lpAttribute).ConverterTypeName);
            }
        }
    }
}
