// Stand-in for the WPF designer's API (Microsoft.Windows.Design.Model): only what the design assembly calls.
// One plain ModelItem over the live object: edits go straight to that object.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Markup;

namespace Microsoft.Windows.Design.Model
{
    public enum CreateOptions
    {
        None,
        InitializeDefaults
    }

    public static class ModelFactory
    {
        /// <summary>
        /// The object's own constructor gives its defaults, so InitializeDefaults adds nothing here.
        /// </summary>
        public static ModelItem CreateItem(EditingContext context, Type itemType, CreateOptions options)
        {
            return new ModelItem(Activator.CreateInstance(itemType));
        }
    }

    public class ModelItem : INotifyPropertyChanged
    {
        public ModelItem(object view)
        {
            View = view;
            Properties = new ModelPropertyCollection(this);
        }

        public object View { get; private set; }

        public ModelItem Parent { get; internal set; }

        public ModelPropertyCollection Properties { get; private set; }

        /// <summary>
        /// The property named by the type's ContentProperty attribute, or null without one.
        /// </summary>
        public ModelProperty Content
        {
            get
            {
                ContentPropertyAttribute lpAttribute = (ContentPropertyAttribute)Attribute.GetCustomAttribute(View.GetType(), typeof(ContentPropertyAttribute), true);
                return lpAttribute == null ? null : new ModelProperty(this, lpAttribute.Name, null);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public ModelEditingScope BeginEdit()
        {
            return new ModelEditingScope();
        }

        internal void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler lpHandler = PropertyChanged;
            if (lpHandler != null)
                lpHandler(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public class ModelPropertyCollection
    {
        private readonly ModelItem fOwner;

        internal ModelPropertyCollection(ModelItem owner)
        {
            fOwner = owner;
        }

        public ModelProperty this[DependencyProperty property]
        {
            get { return new ModelProperty(fOwner, property.Name, property); }
        }
    }

    /// <summary>
    /// A dependency property of the item's object, or (with no dependency property) a plain one read by name.
    /// </summary>
    public class ModelProperty
    {
        private readonly ModelItem fOwner;
        private readonly string fName;
        private readonly DependencyProperty fProperty;

        internal ModelProperty(ModelItem owner, string name, DependencyProperty property)
        {
            fOwner = owner;
            fName = name;
            fProperty = property;
        }

        /// <summary>
        /// True when the object holds a local value.
        /// </summary>
        public bool IsSet
        {
            get { return ((DependencyObject)fOwner.View).ReadLocalValue(fProperty) != DependencyProperty.UnsetValue; }
        }

        public object ComputedValue
        {
            get
            {
                if (fProperty != null)
                    return ((DependencyObject)fOwner.View).GetValue(fProperty);
                return fOwner.View.GetType().GetProperty(fName).GetValue(fOwner.View, null);
            }
        }

        public ModelItemCollection Collection
        {
            get { return new ModelItemCollection(fOwner, (IList)ComputedValue); }
        }

        public void SetValue(object value)
        {
            ((DependencyObject)fOwner.View).SetValue(fProperty, value);
            fOwner.OnPropertyChanged(fName);
        }
    }

    public class ModelItemCollection
    {
        private readonly ModelItem fOwner;
        private readonly IList fList;

        internal ModelItemCollection(ModelItem owner, IList list)
        {
            fOwner = owner;
            fList = list;
        }

        /// <summary>
        /// Puts the item's object into the owner's collection and makes the owner its parent.
        /// </summary>
        public void Add(ModelItem item)
        {
            fList.Add(item.View);
            item.Parent = fOwner;
        }
    }

    /// <summary>
    /// Edits go straight to the live object, so ending the scope has nothing to commit or roll back.
    /// </summary>
    public class ModelEditingScope : IDisposable
    {
        public void Complete()
        {
        }

        public void Dispose()
        {
        }
    }

    public class PropertyIdentifier
    {
        public PropertyIdentifier(DependencyProperty dependencyProperty)
        {
            DependencyProperty = dependencyProperty;
        }

        public DependencyProperty DependencyProperty { get; private set; }
    }

    /// <summary>
    /// Gives the designer's view of the listed properties in place of their stored values.
    /// </summary>
    public class DesignModeValueProvider
    {
        public DesignModeValueProvider()
        {
            Properties = new Collection<DependencyProperty>();
        }

        public Collection<DependencyProperty> Properties { get; private set; }

        public virtual object TranslatePropertyValue(PropertyIdentifier identifier, object value)
        {
            return value;
        }
    }
}
