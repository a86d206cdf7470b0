namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the values of the StepperOrientationType option.
    /// </summary>
    public enum StepperOrientationType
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
