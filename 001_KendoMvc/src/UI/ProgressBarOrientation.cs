namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the values of the ProgressBarOrientation option.
    /// </summary>
    public enum ProgressBarOrientation
    {
        /// <summary>
        /// Serialized as "horizontal".
        /// </summary>
        Horizontal,

        /// <summary>
        /// Serialized as "vertical".
        /// </summary>
        Vertical
    }
}
