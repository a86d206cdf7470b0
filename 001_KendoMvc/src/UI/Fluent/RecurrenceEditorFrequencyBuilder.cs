namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring the frequencies from which the end user can choose.
    /// </summary>
    public class RecurrenceEditorFrequencyBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Holds the editor itself rather than a copy of its list, so every Add shows up in
        /// container.Frequencies.
        /// </summary>
        private readonly RecurrenceEditor container;

        /// <summary>
        /// Instantiates a new instance of the <see cref="RecurrenceEditorFrequencyBuilder" /> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public RecurrenceEditorFrequencyBuilder(RecurrenceEditor container)
        {
            this.container = container;
        }

        /// <summary>
        /// Configures the frequencies from which the end user can choose.
        /// </summary>
        /// <returns></returns>
        public RecurrenceEditorFrequencyBuilder Add(RecurrenceEditorFrequency frequency)
        {
            // Appends without checking for duplicates or null. Each call adds one entry, in call
            // order.
            container.Frequencies.Add(frequency);
           
            return this;
        }
    }
}
