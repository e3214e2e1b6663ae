/*
 * Gives a selected ToolFrame a design-time resize handle: one thumb in a layout-space adorner
 * panel, placed along the frame's edge away from its dock side. Activate builds the panel and
 * places the thumb, and changes to size or docking properties re-place it. A drag opens an editing
 * scope on start, writes Width or Height on each delta and commits the scope on completion, so all
 * the drag's writes share one scope.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Microsoft.Windows.Design.Interaction;
using Microsoft.Windows.Design.Model;
using Microsoft.Windows.Design.Policies;
using DorvaTix.DockingControl.Controls;

namespace DorvaTix.Controls.Design
{
	/// <summary>
	/// The design framework attaches this provider only to items that ToolFramePolicy selects.
	/// </summary>
	[UsesItemPolicy(typeof(ToolFramePolicy))]
	class ResizeToolFrameAdornerProvider : PrimarySelectionAdornerProvider
	{
		/// <summary>
		/// One thumb serves every activation, so Deactivate must take it out of the old panel
		/// before Activate adds it to a new one, since a WPF element can have only one parent.
		/// </summary>
		readonly Thumb fThumb = new Thumb();

		ModelItem adornedControlModel;
		/// <summary>
		/// Non-null only between DragStarted and DragCompleted.
		/// </summary>
		ModelEditingScope fEditScope;
		/// <summary>
		/// Dock read by the last SetUpThumb that got past its early return; DragDelta uses it to
		/// pick the axis and sign.
		/// </summary>
		Dock       fDock;

		public ResizeToolFrameAdornerProvider()
		{
			fThumb.Background = AdornerColors.HandleFillBrush;
			fThumb.BorderThickness = new Thickness(1);
			fThumb.BorderBrush = AdornerColors.HandleBorderBrush;
			fThumb.Height = 10;
			fThumb.Width = 10;
			fThumb.DragStarted += fThumb_DragStarted;
			fThumb.DragDelta += fThumb_DragDelta;
			fThumb.DragCompleted += fThumb_DragCompleted;
			fThumb.HorizontalAlignment = HorizontalAlignment.Center;
			fThumb.VerticalAlignment = VerticalAlignment.Center;
			CreateTemplate();
		}

		void CreateTemplate()
		{
			// If the key is absent or not a Style, the thumb's Style becomes null.
			fThumb.Style = new Resources()["ResizeThumbTemplate"] as Style;
		}
		AdornerPanel ToolFrameAdornerPanel;
		protected override void Activate(ModelItem item, DependencyObject view)
		{
			adornedControlModel = item;
			item.PropertyChanged += new PropertyChangedEventHandler(item_PropertyChanged);
			ToolFrameAdornerPanel = new AdornerPanel();
			ToolFrameAdornerPanel.CoordinateSpace = AdornerCoordinateSpaces.Layout;
			SetUpThumb();
			ToolFrameAdornerPanel.Children.Add(fThumb);
			Adorners.Add(ToolFrameAdornerPanel);
			base.Activate(item, view);
		}

		protected override void Deactivate()
		{
			// Releases what Activate attached, so the reused thumb can join the next panel.
			adornedControlModel.PropertyChanged -= new PropertyChangedEventHandler(item_PropertyChanged);
			ToolFrameAdornerPanel.Children.Remove(fThumb);
			Adorners.Remove(ToolFrameAdornerPanel);
			base.Deactivate();
		}

		void item_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// These properties move or resize the frame, so the thumb's placement is recomputed.
			if (e.PropertyName == "Width" ||
				e.PropertyName == "Location" ||
				e.PropertyName == "Dock" ||
				e.PropertyName == "Height" ||
				e.PropertyName == "RelativeTo")
				
				SetUpThumb();
		}

		void fThumb_DragCompleted(object sender, DragCompletedEventArgs e)
		{
			if (fEditScope != null)
			{
				// Complete commits the changes the drag made through the model before the scope is
				// disposed; clearing the field lets the next drag open a fresh scope.
				fEditScope.Complete();
				fEditScope.Dispose();
				fEditScope = null;
			}
		}

		void fThumb_DragDelta(object sender, DragDeltaEventArgs e)
		{
			// Signs make dragging away from the docked edge grow the frame: a Bottom frame with
			// actual height 200 dragged up 30 gets VerticalChange -30, so ChangeHeight(30) sets
			// Height 230.
			switch (fDock)
			{
				case Dock.Bottom:
					ChangeHeight(-e.VerticalChange);
					break;
				case Dock.Left:
					ChangeWidth(e.HorizontalChange);
					break;
				case Dock.Right:
					ChangeWidth(-e.HorizontalChange);
					break;
				case Dock.Top:
					ChangeHeight(e.VerticalChange);
					break;
			}
		}
		private void ChangeHeight(double aDelta)
		{
			// Starts from ActualHeight, so a frame whose Height is unset still yields a number;
			// the type check skips a missing value, and Math.Max clamps results, e.g. 40 plus -60
			// gives 0.
			var value = adornedControlModel.Properties[Control.ActualHeightProperty].ComputedValue;
			if (value is double)
			{
				double dVal = (double)value;
				dVal = dVal + aDelta;
				dVal = Math.Max(0, dVal);
				adornedControlModel.Properties[Control.HeightProperty].SetValue(dVal);
			}
		}
		private void ChangeWidth(double aDelta)
		{
			var value = adornedControlModel.Properties[Control.ActualWidthProperty].ComputedValue;
			if (value is double)
			{
				double dVal = (double)value;
				dVal = dVal + aDelta;
				dVal = Math.Max(0, dVal);
				adornedControlModel.Properties[Control.WidthProperty].SetValue(dVal);
			}
		}

		void fThumb_DragStarted(object sender, DragStartedEventArgs e)
		{
			fEditScope = adornedControlModel.BeginEdit();
		}

		void SetUpThumb()
		{
			var view = adornedControlModel.View as ToolFrame;
			// A frame that is its owner's filler returns here, before the dock is read or
			// placements set.
			if (view != null && view.Owner != null && view.Owner.FillerToolFrame == view)
				return;
			AdornerPlacementCollection placements = new AdornerPlacementCollection();
			fDock = (Dock)adornedControlModel.Properties[ToolFrame.DockProperty].ComputedValue;
			switch (fDock)
			{
				case Dock.Bottom:
					fThumb.Cursor = Cursors.SizeNS;
					AdornerPanel.SetHorizontalStretch(fThumb, AdornerStretch.None);
					AdornerPanel.SetVerticalStretch(fThumb, AdornerStretch.Stretch);
					// Top and Bottom frames get a handle as wide as the frame and as tall as the
					// thumb's own height; for Bottom it sits 10 units above the top edge.
					placements.SizeRelativeToAdornerDesiredHeight(1, 0);
					placements.SizeRelativeToContentWidth(1, 0);
					placements.PositionRelativeToContentWidth(0, 0);
					placements.PositionRelativeToContentHeight(0, -10);
					break;
				case Dock.Left:
					fThumb.Cursor = Cursors.SizeWE;
					AdornerPanel.SetHorizontalStretch(fThumb, AdornerStretch.Stretch);
					AdornerPanel.SetVerticalStretch(fThumb, AdornerStretch.None);
					placements.SizeRelativeToContentHeight(1, 0);
					placements.SizeRelativeToAdornerDesiredWidth(1, 0);
					// For Left the handle starts at the frame's right edge; for Right it sits 10
					// units left of the left edge.
					placements.PositionRelativeToContentWidth(1, 0);
					placements.PositionRelativeToContentHeight(0, 0);
					break;
				case Dock.Right:
					fThumb.Cursor = Cursors.SizeWE;
					AdornerPanel.SetHorizontalStretch(fThumb, AdornerStretch.Stretch);
					AdornerPanel.SetVerticalStretch(fThumb, AdornerStretch.None);
					placements.SizeRelativeToContentHeight(1, 0);
					placements.SizeRelativeToAdornerDesiredWidth(1, 0);
					placements.PositionRelativeToContentWidth(0, -10);
					placements.PositionRelativeToContentHeight(0, 0);
					break;
				case Dock.Top:
					fThumb.Cursor = Cursors.SizeNS;
					AdornerPanel.SetHorizontalStretch(fThumb, AdornerStretch.None);
					AdornerPanel.SetVerticalStretch(fThumb, AdornerStretch.Stretch);
					placements.SizeRelativeToAdornerDesiredHeight(1, 0);
					placements.SizeRelativeToContentWidth(1, 0);
					placements.PositionRelativeToContentWidth(0, 0);
					placements.PositionRelativeToContentHeight(1, 0);
					break;
			}
			AdornerPanel.SetPlacements(fThumb, placements);
		}
	}
}
