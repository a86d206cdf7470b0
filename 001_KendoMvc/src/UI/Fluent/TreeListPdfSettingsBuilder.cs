/*
 * Configures the PDF export settings of a tree list. Its only option, Margin, hands the settings'
 * own margin object to a nested builder, so the configurator edits that object in place.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the <see cref="TreeListPdfSettings{T}"/>.
    /// </summary>
    public class TreeListPdfSettingsBuilder<T> : IHideObjectMembers where T : class
    {
        private readonly TreeListPdfSettings<T> container;

        public TreeListPdfSettingsBuilder(TreeListPdfSettings<T> settings)
        {
            container = settings;
        }

        public TreeListPdfSettingsBuilder<T> Margin(Action<TreeListPdfMarginSettingsBuilder<T>> configurator)
        {
            configurator(new TreeListPdfMarginSettingsBuilder<T>(container.Margin));

            return this;
        }
    }
}
