using Microsoft.Windows.Design.Model;

namespace DorvaTix.DockingControl.Controls
{
	/// <summary>
	/// Panels always show docked while designing, because every Location reads as None.
	/// </summary>
	class ToolFrameDesignModeValueProvider : DesignModeValueProvider
	{
		public ToolFrameDesignModeValueProvider()
		{
			Properties.Add(ToolFrame.LocationProperty);
		}

		public override object TranslatePropertyValue(PropertyIdentifier identifier, object value)
		{
			// Only this view changes; the stored Location value is left as it is.
			if (identifier.DependencyProperty == ToolFrame.LocationProperty)
				return Location.None;

			return base.TranslatePropertyValue(identifier, value);
		}
	}
}
