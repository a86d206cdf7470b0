using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the configurable options for the container alignment.
    /// </summary>
    public class FloatingToolBarContainerAlignSettings : JsonObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FloatingToolBarContainerAlignSettings"/> class.
        /// </summary>
        public FloatingToolBarContainerAlignSettings() { }

        /// <summary>
        /// Sets the horizontal alignment of the toolbar to the container.
        /// Possible values are left | center | right.
        /// <remarks>
        /// Use negative margin to fit it into the container.
        /// </remarks>
        /// </summary>
        public FloatingToolBarHorizontalAlign? Horizontal { get; set; }

        /// <summary>
        /// Sets the vertical alignment of the toolbar to the container.
        /// Possible values are top | center | bottom.
        /// <remarks>
        /// Use negative margin to fit it into the container.
        /// </remarks>
        /// </summary>
        public FloatingToolBarVerticalAlign? Vertical { get; set; }

        /// <summary>
        /// Each axis is written only when set. With neither set the result is empty, and
        /// FloatingToolBar omits "containerAlign" entirely.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Horizontal.HasValue)
            {
                json["horizontal"] = Horizontal.Value.Serialize();
            }

            if (Vertical.HasValue)
            {
                json["vertical"] = Vertical.Value.Serialize();
            }
        }
    }
}
