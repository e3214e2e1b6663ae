// Stand-in for the WPF designer's API (Microsoft.Windows.Design.Interaction): only what the design assembly calls.
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Windows.Design.Model;

namespace Microsoft.Windows.Design.Interaction
{
    public class Selection
    {
        public Selection(ModelItem primarySelection)
        {
            PrimarySelection = primarySelection;
        }

        public ModelItem PrimarySelection { get; private set; }
    }

    public class MenuActionEventArgs : EventArgs
    {
        public MenuActionEventArgs(EditingContext context, Selection selection)
        {
            Context = context;
            Selection = selection;
        }

        public EditingContext Context { get; private set; }

        public Selection Selection { get; private set; }
    }

    public abstract class MenuBase
    {
        public string DisplayName { get; set; }
    }

    /// <summary>
    /// A menu entry; the host raises Execute when it is chosen.
    /// </summary>
    public class MenuAction : MenuBase
    {
        public MenuAction(string displayName)
        {
            DisplayName = displayName;
        }

        public bool Checkable { get; set; }

        public bool Checked { get; set; }

#pragma warning disable CS0067 // raised by the host, which this stand-in is not
        public event EventHandler<MenuActionEventArgs> Execute;
#pragma warning restore CS0067
    }

    public class MenuGroup : MenuBase
    {
        public MenuGroup(string groupName, string displayName)
        {
            Name = groupName;
            DisplayName = displayName;
            Items = new Collection<MenuBase>();
        }

        public string Name { get; private set; }

        public bool HasDropDown { get; set; }

        public Collection<MenuBase> Items { get; private set; }
    }

    /// <summary>
    /// The context menu of the primary selection; the host raises UpdateItemStatus before showing it.
    /// </summary>
    public class PrimarySelectionContextMenuProvider
    {
        public PrimarySelectionContextMenuProvider()
        {
            Items = new Collection<MenuBase>();
        }

        public Collection<MenuBase> Items { get; private set; }

#pragma warning disable CS0067 // raised by the host, which this stand-in is not
        public event EventHandler<MenuActionEventArgs> UpdateItemStatus;
#pragma warning restore CS0067
    }

    public class PrimarySelectionAdornerProvider
    {
        public PrimarySelectionAdornerProvider()
        {
            Adorners = new Collection<UIElement>();
        }

        /// <summary>
        /// The panels the host lays over the selected item's view.
        /// </summary>
        public Collection<UIElement> Adorners { get; private set; }

        protected virtual void Activate(ModelItem item, DependencyObject view)
        {
        }

        protected virtual void Deactivate()
        {
        }
    }

    public enum AdornerStretch
    {
        None,
        Stretch
    }

    public enum AdornerCoordinateSpaces
    {
        Default,
        Layout
    }

    public static class AdornerColors
    {
        public static Brush HandleFillBrush
        {
            get { return Brushes.White; }
        }

        public static Brush HandleBorderBrush
        {
            get { return Brushes.Black; }
        }
    }

    /// <summary>
    /// Records each sizing and positioning call as (call, factor, offset), in order.
    /// </summary>
    public class AdornerPlacementCollection : Collection<Tuple<string, double, double>>
    {
        public void SizeRelativeToAdornerDesiredWidth(double factor, double offset)
        {
            Add(Tuple.Create("SizeRelativeToAdornerDesiredWidth", factor, offset));
        }

        public void SizeRelativeToAdornerDesiredHeight(double factor, double offset)
        {
            Add(Tuple.Create("SizeRelativeToAdornerDesiredHeight", factor, offset));
        }

        public void SizeRelativeToContentWidth(double factor, double offset)
        {
            Add(Tuple.Create("SizeRelativeToContentWidth", factor, offset));
        }

        public void SizeRelativeToContentHeight(double factor, double offset)
        {
            Add(Tuple.Create("SizeRelativeToContentHeight", factor, offset));
        }

        public void PositionRelativeToContentWidth(double factor, double offset)
        {
            Add(Tuple.Create("PositionRelativeToContentWidth", factor, offset));
        }

        public void PositionRelativeToContentHeight(double factor, double offset)
        {
            Add(Tuple.Create("PositionRelativeToContentHeight", factor, offset));
        }
    }

    /// <summary>
    /// A panel of adorners, each placed by its attached stretch and placements.
    /// </summary>
    public class AdornerPanel : Panel
    {
        /// <summary>
        /// This stub only stores the attached stretch and placement values and adds no layout of
        /// its own, so nothing here sizes or positions adorners; the designer's AdornerPanel places
        /// each adorner over the adorned view from those values.
        /// </summary>
        public static readonly DependencyProperty HorizontalStretchProperty =
            DependencyProperty.RegisterAttached("HorizontalStretch", typeof(AdornerStretch), typeof(AdornerPanel));

        public static readonly DependencyProperty VerticalStretchProperty =
            DependencyProperty.RegisterAttached("VerticalStretch", typeof(AdornerStretch), typeof(AdornerPanel));

        public static readonly DependencyProperty PlacementsProperty =
            DependencyProperty.RegisterAttached("Placements", typeof(AdornerPlacementCollection), typeof(AdornerPanel));

        public AdornerCoordinateSpaces CoordinateSpace { get; set; }

        public static void SetHorizontalStretch(UIElement adorner, AdornerStretch value)
        {
            adorner.SetValue(HorizontalStretchProperty, value);
        }

        public static void SetVerticalStretch(UIElement adorner, AdornerStretch value)
        {
            adorner.SetValue(VerticalStretchProperty, value);
        }

        public static void SetPlacements(UIElement adorner, AdornerPlacementCollection value)
        {
            adorner.SetValue(PlacementsProperty, value);
        }
    }
}
