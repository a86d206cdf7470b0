namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for icon settings.
    /// </summary>
    public class AutoCompletePrefixOptionsIconSettingsBuilder
    {
        /// <summary>
        /// Creates a new instance of the <see cref="AutoCompletePrefixOptionsIconSettingsBuilder"/> class.
        /// </summary>
        public AutoCompletePrefixOptionsIconSettingsBuilder(AutoCompletePrefixOptionsIconSettings container)
        {
            // Changes are applied directly to the passed settings object, which the caller keeps
            // owning.
            Container = container;
        }

        /// <summary>
        /// Set the name property which specifies the name of the font icon relative to its pack.
        /// </summary>
        public AutoCompletePrefixOptionsIconSettingsBuilder Name(string value)
        {
            // The name is stored as given, and a repeated call replaces the earlier name.
            Container.Name = value;

            return this;
        }

        /// <summary>
        /// Set the variant property which specifies the variant (fonts or SVG) in which to be resolved from the resource file for example "svg" or "fonts".
        /// </summary>
        public AutoCompletePrefixOptionsIconSettingsBuilder Variant(IconVariant value)
        {
            // The variant is kept as the enum value here; it is converted to its client string
            // elsewhere.
            Container.Variant = value;

            return this;
        }

        /// <summary>
        /// Gets the container being configured.
        /// </summary>
        protected AutoCompletePrefixOptionsIconSettings Container { get; private set; }
    }
}
