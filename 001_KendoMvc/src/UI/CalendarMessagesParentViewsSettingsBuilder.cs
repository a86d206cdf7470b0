/*
 * Fluent builder that writes the Month, Year and Decade strings onto a shared
 * CalendarMessagesParentViewsSettings instance, each setter returning the builder so calls chain
 * in any order.
 */
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class CalendarMessagesParentViewsSettingsBuilder
    {
        public CalendarMessagesParentViewsSettingsBuilder(CalendarMessagesParentViewsSettings container)
        {
            Container = container;
        }
       
        /// <summary>
        /// Setters write straight into the object passed to the constructor, so the caller sees
        /// each change at once, and a repeated call to the same setter overwrites the earlier
        /// value.
        /// </summary>
        protected CalendarMessagesParentViewsSettings Container { get; private set; }

        #region Public Methods

        public CalendarMessagesParentViewsSettingsBuilder Month(string value)
        {
            Container.Month = value;
            
            return this;
        }

        public CalendarMessagesParentViewsSettingsBuilder Year(string value)
        {
            Container.Year = value;
            
            return this;
        }

        public CalendarMessagesParentViewsSettingsBuilder Decade(string value)
        {
            Container.Decade = value;
            
            return this;
        }

        #endregion
    }
}
