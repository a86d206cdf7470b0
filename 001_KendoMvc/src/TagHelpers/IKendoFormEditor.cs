namespace Kendo.Mvc.TagHelpers
{
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// An editor tag helper that, nested in a form item, hands its options to the item instead of
    /// rendering itself.
    /// </summary>
    public interface IKendoFormEditor
    {
        /// <summary>
        /// True once the editor has been handed to a container.
        /// </summary>
        bool IsNested { get; set; }

        /// <summary>
        /// Hands the editor to the nearest editor container in the context; false when there is none.
        /// </summary>
        bool TryAddAsEditor(TagHelperContext context);
    }
}
