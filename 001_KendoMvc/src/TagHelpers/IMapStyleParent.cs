namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// A map layer tag that takes a &lt;map-style&gt; child.
    /// </summary>
    public interface IMapStyleParent<T>
    {
        T Style { get; set; }
    }
}
