/*
 * Fluent builder that assigns an icon's name and variant onto the
 * TextAreaSuffixOptionsIconSettings container it is given, returning itself from each setter so
 * calls can be chained.
 */
using System.ComponentModel;

namespace Kendo.Mvc.UI.Fluent;

/// <summary>
/// Provides functionality to build classes for the Kendo.Mvc.UI.Textarea Suffix options.
/// </summary>
public class TextAreaSuffixOptionsIconSettingsBuilder
{
    public TextAreaSuffixOptionsIconSettingsBuilder(TextAreaSuffixOptionsIconSettings container)
    {
        Container = container;
    }

    /// <summary>
    /// Set only by the constructor; both setters write into this container.
    /// </summary>
    protected TextAreaSuffixOptionsIconSettings Container { get; private set; }

    public TextAreaSuffixOptionsIconSettingsBuilder Name(string value)
    {
        Container.Name = value;
        return this;
    }

    public TextAreaSuffixOptionsIconSettingsBuilder Variant(IconVariant value)
    {
        Container.Variant = value;
        return this;
    }
}
