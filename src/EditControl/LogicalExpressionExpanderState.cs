namespace torneTec.Common.BaseLibraries.LogicalExpressions.EditControl
{
    /// <summary>
    /// The display state of the logical expression expander.
    /// </summary>
    public enum LogicalExpressionExpanderState
    {
        /// <summary>
        /// The values are fixed explicitly, so stored or converted numbers keep their meaning if
        /// members are reordered.
        /// </summary>
        Invisible = 0,
        Expanded = 1,
        Collapsed = 2,
    }
}
