/*
 * Fluent setters for keyboard navigation. Disabled, SmallStep and LargeStep each write one
 * property of the settings object given to the constructor and return this builder.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the keyboard navigation of the diagram.
    /// </summary>
    public class DiagramNavigatableSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// Navigation settings, shared by reference with the caller.
        /// </summary>
        private readonly DiagramNavigatableSettings<TShapeModel, TConnectionModel> container;

        public DiagramNavigatableSettingsBuilder(DiagramNavigatableSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramNavigatableSettingsBuilder<TShapeModel, TConnectionModel> Disabled(bool value)
        {
            // The flag is named Disabled, so passing true turns navigation off.
            container.Disabled = value;
            return this;
        }

        public DiagramNavigatableSettingsBuilder<TShapeModel, TConnectionModel> SmallStep(double value)
        {
            // Stored as given; nothing here keeps SmallStep below LargeStep or checks either for
            // range.
            container.SmallStep = value;
            return this;
        }

        public DiagramNavigatableSettingsBuilder<TShapeModel, TConnectionModel> LargeStep(double value)
        {
            container.LargeStep = value;
            return this;
        }
    }
}
