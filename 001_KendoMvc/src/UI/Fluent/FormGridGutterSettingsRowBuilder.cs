/*
 * Fluent setter for one row entry of a form grid's gutter settings, created by
 * FormGridGutterSettingsRowFactory.Add. It writes MaxWidth, MinWidth and Value as doubles and
 * returns itself for chaining.
 */
using System.Web;
namespace Kendo.Mvc.UI.Fluent
{
    public class FormGridGutterSettingsRowBuilder<T> : IHideObjectMembers where T : class
    {
        private readonly FormGridGutterSettingsRow container;
        public FormGridGutterSettingsRowBuilder(FormGridGutterSettingsRow settings)
        {
            container = settings;
        }
        /// <summary>
        /// No check ties the bounds together, so a MinWidth larger than MaxWidth is stored as
        /// given.
        /// </summary>
        public FormGridGutterSettingsRowBuilder<T> MaxWidth(double value)
        {
            container.MaxWidth = value;
            return this;
        }
        public FormGridGutterSettingsRowBuilder<T> MinWidth(double value)
        {
            container.MinWidth = value;
            return this;
        }
        public FormGridGutterSettingsRowBuilder<T> Value(double value)
        {
            container.Value = value;
            return this;
        }
    }
}
