namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the icon of the prefix adornment of a numeric text box.
    /// </summary>
    public class NumericTextBoxPrefixOptionsIconSettingsBuilder<T> : IHideObjectMembers where T : struct
    {
        private readonly NumericTextBoxPrefixOptionsIconSettings<T> container;

        public NumericTextBoxPrefixOptionsIconSettingsBuilder(NumericTextBoxPrefixOptionsIconSettings<T> settings)
        {
            container = settings;
        }

        public NumericTextBoxPrefixOptionsIconSettingsBuilder<T> Name(string value)
        {
            container.Name = value;
            return this;
        }

        public NumericTextBoxPrefixOptionsIconSettingsBuilder<T> Variant(IconVariant value)
        {
            container.Variant = value;
            return this;
        }
    }
}
