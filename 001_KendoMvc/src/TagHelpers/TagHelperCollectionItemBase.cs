namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// An item tag of a <see cref="TagHelperCollectionBase{T}"/>: it adds itself to the collection
    /// in its AddSelfToParent.
    /// </summary>
    public abstract class TagHelperCollectionItemBase : TagHelperChildBase
    {
    }
}
