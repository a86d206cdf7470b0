/*
 * Fluent builder that assigns an icon's name and variant onto a TextBoxSuffixOptionsIconSettings
 * container, with T carried through only to match the container's type.
 */
namespace Kendo.Mvc.UI.Fluent;

/// <summary>
/// Provides functionality to build classes for the Kendo.Mvc.UI.TextBox Suffix options.
/// </summary>
public class TextBoxSuffixOptionsIconSettingsBuilder<T>
{
    public TextBoxSuffixOptionsIconSettingsBuilder(TextBoxSuffixOptionsIconSettings<T> container)
    {
        Container = container;
    }

    /// <summary>
    /// Set only by the constructor; Name and Variant both write into this container.
    /// </summary>
    protected TextBoxSuffixOptionsIconSettings<T> Container { get; private set; }

    public TextBoxSuffixOptionsIconSettingsBuilder<T> Name(string value)
    {
        Container.Name = value;
        return this;
    }

    public TextBoxSuffixOptionsIconSettingsBuilder<T> Variant(IconVariant value)
    {
        Container.Variant = value;
        return this;
    }
}
