namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// A map tag (marker, marker defaults, layer) that takes a &lt;tooltip&gt; child.
    /// </summary>
    public interface IMapToolTipParent<T>
    {
        T Tooltip { get; set; }
    }
}
