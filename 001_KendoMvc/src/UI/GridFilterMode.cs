namespace Kendo.Mvc.UI
{
    using System;

    /// <summary>
    /// Filter modes of the grid; Row and Menu may be combined.
    /// </summary>
    [Flags]
    public enum GridFilterMode
    {
        Menu = 1,
        Row = 2
    }
}
