/*
 * Writes the four page margins of a PDF export onto a settings object passed in by the caller.
 * Each setter returns the same builder so calls chain, and a later call for the same side
 * overwrites the earlier value.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the page margins of the property grid's PDF export.
    /// </summary>
    public class PropertyGridPdfMarginSettingsBuilder<T> : IHideObjectMembers where T : class
    {
        private readonly PropertyGridPdfMarginSettings container;

        public PropertyGridPdfMarginSettingsBuilder(PropertyGridPdfMarginSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Values are stored as given, with no range check in this builder, and sides that are
        /// never set keep whatever the settings object already holds.
        /// </summary>
        public PropertyGridPdfMarginSettingsBuilder<T> Bottom(double value)
        {
            container.Bottom = value;
            return this;
        }

        public PropertyGridPdfMarginSettingsBuilder<T> Left(double value)
        {
            container.Left = value;
            return this;
        }

        public PropertyGridPdfMarginSettingsBuilder<T> Right(double value)
        {
            container.Right = value;
            return this;
        }

        public PropertyGridPdfMarginSettingsBuilder<T> Top(double value)
        {
            container.Top = value;
            return this;
        }
    }
}
