namespace Kendo.Mvc
{
    using System;

    /// <summary>
    /// Sorts by one member; written as "Member-asc" or "Member-desc".
    /// </summary>
    public class SortDescriptor : IDescriptor
    {
        public SortDescriptor()
        {
        }

        public SortDescriptor(string member, ListSortDirection order)
        {
            Member = member;
            SortDirection = order;
        }

        public string Member { get; set; }

        public ListSortDirection SortDirection { get; set; }

        public void Deserialize(string source)
        {
            // The member may hold "-" itself, so only the last piece is the direction.
            int index = source.LastIndexOf('-');
            if (index < 0)
            {
                Member = source;
                SortDirection = ListSortDirection.Ascending;
                return;
            }

            Member = source.Substring(0, index);
            SortDirection = string.Equals(source.Substring(index + 1), "desc", StringComparison.OrdinalIgnoreCase)
                ? ListSortDirection.Descending
                : ListSortDirection.Ascending;
        }

        public string Serialize()
        {
            return Member + "-" + (SortDirection == ListSortDirection.Descending ? "desc" : "asc");
        }
    }
}
