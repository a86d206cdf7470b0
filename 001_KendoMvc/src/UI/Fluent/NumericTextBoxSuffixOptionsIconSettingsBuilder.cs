namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the icon of the suffix adornment of a numeric text box.
    /// </summary>
    public class NumericTextBoxSuffixOptionsIconSettingsBuilder<T> : IHideObjectMembers where T : struct
    {
        private readonly NumericTextBoxSuffixOptionsIconSettings<T> container;

        public NumericTextBoxSuffixOptionsIconSettingsBuilder(NumericTextBoxSuffixOptionsIconSettings<T> settings)
        {
            container = settings;
        }

        public NumericTextBoxSuffixOptionsIconSettingsBuilder<T> Name(string value)
        {
            container.Name = value;
            return this;
        }

        public NumericTextBoxSuffixOptionsIconSettingsBuilder<T> Variant(IconVariant value)
        {
            container.Variant = value;
            return this;
        }
    }
}
