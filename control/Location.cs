namespace DorvaTix.DockingControl.Controls
{
    /// <summary>
    /// Where a ToolFrame shows; None is the plain docked view used while designing.
    /// </summary>
    public enum Location
    {
        None,
        Visible,
        Hidden,
        Collapsed,
        Floating
    }
}
