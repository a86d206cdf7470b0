/*
 * Fluent builder that assigns an icon's name and variant onto the
 * TextAreaPrefixOptionsIconSettings container it is given, returning itself from each setter so
 * calls can be chained.
 */
using System.ComponentModel;

namespace Kendo.Mvc.UI.Fluent;

/// <summary>
/// Provides functionality to build classes for the Kendo.Mvc.UI.Textarea Prefix options.
/// </summary>
public class TextAreaPrefixOptionsIconSettingsBuilder
{
    public TextAreaPrefixOptionsIconSettingsBuilder(TextAreaPrefixOptionsIconSettings container)
    {
        Container = container;
    }

    /// <summary>
    /// Set only by the constructor; both setters write into this container.
    /// </summary>
    protected TextAreaPrefixOptionsIconSettings Container { get; private set; }

    public TextAreaPrefixOptionsIconSettingsBuilder Name(string value)
    {
        Container.Name = value;
        return this;
    }

    public TextAreaPrefixOptionsIconSettingsBuilder Variant(IconVariant value)
    {
        Container.Variant = value;
        return this;
    }
}
