/*
 * Fluent builder that assigns an icon's name and variant onto a TextBoxSuffixOptionsIconSettings
 * container, with T carried through only to match the container's type.
 */
namespace Kendo.Mvc.UI.Fluent;

/// <summary>
/// Provides functionality to build classes for the Kendo.Mvc.UI.TextBox Prefix options.
/// </summary>
public class TextBoxPrefixOptionsIconSettingsBuilder<T>
{
    public TextBoxPrefixOptionsIconSettingsBuilder(TextBoxPrefixOptionsIconSettings<T> container)
    {
        Container = container;
    }

    /// <summary>
    /// Set only by the constructor; Name and Variant both write into this container.
    /// </summary>
    protected TextBoxPrefixOptionsIconSettings<T> Container { get; private set; }

    public TextBoxPrefixOptionsIconSettingsBuilder<T> Name(string value)
    {
        Container.Name = value;
        return this;
    }

    public TextBoxPrefixOptionsIconSettingsBuilder<T> Variant(IconVariant value)
    {
        Container.Variant = value;
        return this;
    }
}
