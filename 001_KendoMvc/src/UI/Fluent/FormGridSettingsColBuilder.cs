/*
 * Fluent setter for one column entry of a form grid's settings, produced by
 * FormGridSettingsColFactory.Add. It stores MaxWidth, MinWidth and Value as doubles on that entry
 * and returns the builder.
 */
using System.Web;
namespace Kendo.Mvc.UI.Fluent
{
    public class FormGridSettingsColBuilder<T> : IHideObjectMembers where T : class
    {
        private readonly FormGridSettingsCol container;
        public FormGridSettingsColBuilder(FormGridSettingsCol settings)
        {
            container = settings;
        }
        /// <summary>
        /// Values are stored without range checks, so negatives and a MinWidth above MaxWidth are
        /// kept.
        /// </summary>
        public FormGridSettingsColBuilder<T> MaxWidth(double value)
        {
            container.MaxWidth = value;
            return this;
        }
        public FormGridSettingsColBuilder<T> MinWidth(double value)
        {
            container.MinWidth = value;
            return this;
        }
        public FormGridSettingsColBuilder<T> Value(double value)
        {
            container.Value = value;
            return this;
        }
    }
}
