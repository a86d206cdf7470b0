namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Defines the fluent interface for configuring the events of the <see cref="ActionSheet" />.
    /// </summary>
    public class ActionSheetEventBuilder : EventBuilder
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ActionSheetEventBuilder" /> class.
        /// </summary>
        /// <param name="events">The events dictionary.</param>
        public ActionSheetEventBuilder(IDictionary<string, object> events) : base(events)
        {
        }

        /// <inheritdoc cref="ActionSheet.activate"/>
        public ActionSheetEventBuilder Activate(string handler)
        {
            // Keys are the client-side event names, in lowercase.
            Handler("activate", handler);
            return this;
        }

        /// <inheritdoc cref="ActionSheet.close"/>
        public ActionSheetEventBuilder Close(string handler)
        {
            Handler("close", handler);
            return this;
        }

        /// <inheritdoc cref="ActionSheet.deactivate"/>
        public ActionSheetEventBuilder Deactivate(string handler)
        {
            Handler("deactivate", handler);
            return this;
        }

        /// <inheritdoc cref="ActionSheet.open"/>
        public ActionSheetEventBuilder Open(string handler)
        {
            Handler("open", handler);
            return this;
        }

        /// <inheritdoc cref="ActionSheet.KendoKeydown"/>
        public ActionSheetEventBuilder KendoKeydown(string handler)
        {
            // This key is camel-cased "kendoKeydown", unlike the other, all-lowercase names.
            Handler("kendoKeydown", handler);
            return this;
        }
    }
}
