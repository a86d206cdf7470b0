namespace Kendo.Mvc
{
    /// <summary>
    /// Groups by one member, in the given direction; written like a sort ("Member-asc").
    /// </summary>
    public class GroupDescriptor : SortDescriptor
    {
    }
}
