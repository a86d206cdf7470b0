namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Marks a settings tag helper whose content the user can edit on the client.
    /// </summary>
    public interface IEditable
    {
    }
}
