// Stand-in for the WPF designer's API (Microsoft.Windows.Design.Metadata): only what the design assembly calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Windows.Design.Metadata
{
    /// <summary>
    /// Implemented by the design assembly; the host creates each implementation and calls Register.
    /// </summary>
    public interface IRegisterMetadata
    {
        void Register();
    }

    /// <summary>
    /// Attributes attached to types, or to a named member of a type (a null member is the type itself).
    /// </summary>
    public sealed class AttributeTable
    {
        private readonly List<Tuple<Type, string, Attribute>> fEntries;

        internal AttributeTable(IEnumerable<Tuple<Type, string, Attribute>> entries)
        {
            fEntries = new List<Tuple<Type, string, Attribute>>(entries);
        }

        public IEnumerable<Attribute> GetCustomAttributes(Type type, string memberName = null)
        {
            return fEntries.Where(e => e.Item1 == type && e.Item2 == memberName).Select(e => e.Item3);
        }
    }

    public class AttributeTableBuilder
    {
        private readonly List<Tuple<Type, string, Attribute>> fEntries = new List<Tuple<Type, string, Attribute>>();

        public void AddCustomAttributes(Type type, params Attribute[] attributes)
        {
            AddCustomAttributes(type, null, attributes);
        }

        public void AddCustomAttributes(Type ownerType, string memberName, params Attribute[] attributes)
        {
            foreach (Attribute lpAttribute in attributes)
                fEntries.Add(Tuple.Create(ownerType, memberName, lpAttribute));
        }

        public AttributeTable CreateTable()
        {
            return new AttributeTable(fEntries);
        }
    }

    /// <summary>
    /// Keeps every table added, so the host reads a type's and a member's attributes back.
    /// </summary>
    public static class MetadataStore
    {
        private static readonly List<AttributeTable> fTables = new List<AttributeTable>();

        public static void AddAttributeTable(AttributeTable table)
        {
            fTables.Add(table);
        }

        public static IEnumerable<Attribute> GetAttributes(Type type, string memberName = null)
        {
            return fTables.SelectMany(t => t.GetCustomAttributes(type, memberName));
        }
    }
}
