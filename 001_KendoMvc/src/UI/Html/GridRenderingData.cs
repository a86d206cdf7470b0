namespace Kendo.Mvc.UI.Html
{
    using System.Collections.Generic;

    /// <summary>
    /// What the table builders read of the grid being rendered: its grouping and detail template.
    /// </summary>
    public class GridRenderingData
    {
        public GridRenderingData()
        {
            GroupMembers = new List<string>();
        }

        public IEnumerable<string> GroupMembers { get; set; }

        public bool HasDetailTemplate { get; set; }
    }
}
