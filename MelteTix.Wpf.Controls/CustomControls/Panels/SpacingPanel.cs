namespace MelteTix.Wpf.Controls.CustomControls.Panels
{
    /// <summary>
    /// The values 0 and 1 are explicit, so stored numbers stay fixed if the members are reordered.
    /// </summary>
    public enum ScrollDirection
    {
        Vertical = 0,
        Horizontal = 1
    }

    /// <summary>
    /// Specifies the location of spacing in relation to a panel's members.
    /// </summary>
    public enum SpacingMode
    {
        /// <summary>
        /// Spacing is not used.
        /// </summary>
        None = 0,
        /// <summary>
        /// Spacing is used only between child items.
        /// </summary>
        BetweenItemsOnly = 2,
        /// <summary>
        /// Spacing is used at the beginning and end of the panel's children, but
        /// not between them.
        /// </summary>
        StartAndEndOnly = 3,
        /// <summary>
        /// Spacing is used both between the children, and at the beginning and
        /// end of the panel.
        /// </summary>
        Uniform = 1
    }
}
