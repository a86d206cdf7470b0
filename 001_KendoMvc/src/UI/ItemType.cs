namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the type of an item.
    /// </summary>
    public enum ItemType
    {
        Button,
        Spacer
    }
}
