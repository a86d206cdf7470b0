using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Specifies the Diagram navigatable settings.
    /// </summary>
    public class DiagramNavigatableSettings<TShapeModel, TConnectionModel>
        where TShapeModel : class
        where TConnectionModel : class
    {
        /// <summary>
        /// Serializes the current instance.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// If set to <c>true</c> the Diagram will not allow the user to navigate the viewport.
        /// </summary>
        public bool? Disabled { get; set; }

        /// <summary>
        /// The step in pixels that will pan the viewport with each keystroke.
        /// </summary>
        public double? SmallStep { get; set; }

        /// <summary>
        /// The step in pixels that will pan the viewport with each [ctrl] + keystroke.
        /// </summary>
        public double? LargeStep { get; set; }

        /// <summary>
        /// Gets or sets the Diagram (when serializing the settings we need to have this information for method call)
        /// </summary>
        public Diagram<TShapeModel, TConnectionModel> Diagram { get; set; }

        /// <summary>
        /// Builds the map for the browser-side widget, adding a key only when its property was set,
        /// so an unset value is left out and the widget keeps its own default. The Diagram property
        /// is never written to the map.
        /// </summary>
        protected virtual System.Collections.Generic.Dictionary<string, object> SerializeSettings()
        {
            var settings = new System.Collections.Generic.Dictionary<string, object>();

            if (Disabled.HasValue)
            {
                // The boxed nullable is stored, so the map holds a plain bool rather than a null;
                // false is still written, because it was set explicitly.
                settings["disabled"] = Disabled;
            }

            if (SmallStep.HasValue)
            {
                // A zero or negative step is passed through unchanged; no range is checked here.
                settings["smallStep"] = SmallStep;
            }

            if (LargeStep.HasValue)
            {
                settings["largeStep"] = LargeStep;
            }

            // When nothing is set the map is empty but never null.
            return settings;
        }
    }
}
