namespace Kendo.Mvc.Rendering
{
    using System;

    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure;
    using Kendo.Mvc.UI;

    using Telerik.FontIcons;
    using Telerik.SvgIcons;

    /// <summary>
    /// Creates font icons or SVG icons
    /// depending on a setting in the configuration class.
    /// </summary>
    /// <remarks>
    /// This class should be constructed per view. I.e. the view should have an instance of the
    /// class and should use it when rendering icons. This way we avoid having to resolve a new 
    /// service for every icon. 
    /// </remarks>
    public class IconBuilder : IIconBuilder
    {
        private const string svgIconClassTemplate = "k-svg-i-{0}";

        private readonly Kendo.Mvc.Infrastructure.IKendoOptions kendoOptions;
        private readonly IIconOverrideService _overrideService;
        private readonly bool renderSvgIcons;

        /// <summary>
        /// Constructs an IconBuilder instance with the provided kendo options and icon override service.
        /// </summary>
        /// <param name="kendoOptions">A reference to an IKendoOptions instance with the desired configurations.</param>
        /// <param name="overrideService">The icon override service for resolving custom icon replacements.</param>
        public IconBuilder(Kendo.Mvc.Infrastructure.IKendoOptions kendoOptions, IIconOverrideService overrideService)
        {
            this.kendoOptions = kendoOptions;
            _overrideService = overrideService;
            // The setting is read once here. Later changes to the options do not affect this
            // instance.
            renderSvgIcons = this.kendoOptions.IconType == Mvc.IconType.Svg;
        }

        /// <summary>
        /// Constructs an IconBuilder instance with the provided kendo options.
        /// </summary>
        /// <param name="kendoOptions">A reference to an IKendoOptions instance with the desired configurations.</param>
        public IconBuilder(Kendo.Mvc.Infrastructure.IKendoOptions kendoOptions)
            : this(kendoOptions, IconOverrideService.FromOptions(kendoOptions))
        {
        }

        /// <summary>
        /// Creates either font or an SV icon, depending on the options.
        /// </summary>
        /// <param name="icon">A reference to the icon object.
        /// Depending on the options object in DI, this could either be a font icon or an SVG icon.
        /// The passed object should be of one of the suported types (FontIcon, SvgIcon, or string).
        /// In the case of a string, we handle it as follows:
        /// 1. convert it to snake case
        /// 2. check if a valid icon with that name exists either in the FontIcon or SvgIcon classes depending on configuration.
        ///    If the icon exists, we return it.
        /// 3. if the icon doesn't exist in either of the icon classes, we return an IHtmlNode with an element having the passed string as the class attribute.
        /// </param>
        public Kendo.Mvc.UI.IHtmlNode CreateIcon(object icon)
        {
            return CreateIcon(icon, default, null!);
        }

        /// <summary>
        /// Creates either font or an SV icon, depending on the options.
        /// </summary>
        /// <param name="icon">A reference to the icon object.
        /// Depending on the options object in DI, this could either be a font icon or an SVG icon.
        /// The passed object should be of one of the suported types (FontIcon, SvgIcon, or string).
        /// In the case of a string, we handle it as follows:
        /// 1. convert it to snake case
        /// 2. check if a valid icon with that name exists either in the FontIcon or SvgIcon classes depending on configuration.
        ///    If the icon exists, we return it.
        /// 3. if the icon doesn't exist in either of the icon classes, we return an IHtmlNode with an element having the passed string as the class attribute.
        /// </param>
        /// <param name="variant">An optional parameter which could be used to select an SVG icon variant.</param>
        public Kendo.Mvc.UI.IHtmlNode CreateIcon(object icon, IconVariant? variant)
        {
            return CreateIcon(icon, variant, null!);
        }

        /// <summary>
        /// Creates either font or an SV icon, depending on the options.
        /// </summary>
        /// <param name="icon">A reference to the icon object.</param>
        /// <param name="variant">An optional parameter which could be used to select an SVG icon variant.</param>
        /// <param name="componentName">An optional component name used to scope icon override lookups.</param>
        /// <returns>The rendered icon HTML node.</returns>
        public Kendo.Mvc.UI.IHtmlNode CreateIcon(object icon, IconVariant? variant, string componentName)
        {
            // Overrides are applied before parsing, so a replacement may be any type ParseIcon
            // accepts. An unknown name, whether original or replacement, ends up as the CSS class
            // of a font icon span.
            var resolvedIcon = ResolveOverride(icon, componentName);
            var parsedIcon = ParseIcon(resolvedIcon);

            // A FontIcon value is rendered as a font glyph even when the setting selects SVG. Only
            // string names follow the setting.
            if (parsedIcon is ISvgIcon svgIcon)
            {
                return CreateSvgIcon(svgIcon, variant);
            }
            else if (parsedIcon is FontIcon fontIcon)
            {
                return CreateFontIcon(GetFontIconClass(fontIcon));
            }
            else
            {
                return CreateFontIcon(resolvedIcon as string);
            }
        }

        private object ResolveOverride(object icon, string componentName)
        {
            // A null icon skips the lookup. ParseIcon then returns null for it.
            if (!_overrideService.HasOverrides || icon == null)
            {
                return icon;
            }

            string iconName = null;

            if (icon is string str)
            {
                iconName = str;
            }
            else if (icon is ISvgIcon svg)
            {
                iconName = svg.Name;
            }
            else if (icon is FontIcon font)
            {
                // Font values are looked up in kebab form, the same key form the fallback uses for
                // names.
                iconName = font.ToString().PascalCaseToKebabCase();
            }

            // Values of other types pass through unchanged, so ParseIcon rejects them with its
            // unsupported-type error.
            if (iconName == null)
            {
                return icon;
            }

            var replacement = _overrideService.Resolve(iconName, componentName);

            if (replacement == null)
            {
                // fallback: try kebab-case lookup for PascalCase/string input
                var kebab = iconName.PascalCaseToKebabCase().ToLowerInvariant();
                // This is skipped when the kebab form equals the input, which avoids a second
                // identical lookup.
                if (kebab != iconName)
                {
                    replacement = _overrideService.Resolve(kebab, componentName);
                }
            }

            // The original icon is kept when no override exists.
            return replacement ?? icon;
        }

        private Kendo.Mvc.UI.IHtmlNode CreateFontIcon(string fontIconClass)
        {
            return new HtmlElement("span")
                .AddClass("k-icon", "k-font-icon", fontIconClass);
        }

        private Kendo.Mvc.UI.IHtmlNode CreateSvgIcon(ISvgIcon icon, IconVariant? variant)
        {
            string iconVariant = variant?.Serialize();

            IHtmlNode element =
                    new HtmlElement("span")
                    .AddClass("k-icon", "k-svg-icon", string.Format(svgIconClassTemplate, icon.Name));

            IHtmlNode svg =
                new HtmlElement("svg")
                    .Attribute("viewBox", icon.ViewBox)
                    .Attribute("aria-hidden", "true")
                    .Attribute("focusable", "false")
                    .Attribute("xmlns", "http://www.w3.org/2000/svg");

            string svgContent = icon.Content;
            // The variant replaces the default content only when its serialized key exists in
            // Variants. Otherwise the default Content is used.
            if (!string.IsNullOrEmpty(iconVariant) && icon.Variants != null && icon.Variants.ContainsKey(iconVariant))
            {
                svgContent = icon.Variants[iconVariant];
            }

            // The icon content is SVG markup and is appended as HTML, not as text.
            svg.InnerHtml.AppendHtml(svgContent);

            svg.AppendTo(element);

            return element;
        }

        private Object ParseIcon(Object icon)
        {
            if (icon == null)
            {
                return null;
            }

            if (icon is FontIcon)
            {
                return icon;
            }

            if (icon is ISvgIcon)
            {
                return icon;
            }

            else if (icon is string)
            {
                string iconName = icon as string;
                // The namespace prefixes are stripped so fully qualified names also match.
                // Lowercasing first turns "ArrowUp" into "arrowup" and then "Arrowup". That still
                // matches, because both the enum parse and the property lookup ignore case.
                string pascalCase = iconName
                                    .Replace("Telerik.SvgIcons.", string.Empty)
                                    .Replace("Telerik.FontIcons.", string.Empty)
                                    .ToLower()
                                    .KebabCaseToPascalCase();

                FontIcon parsedEnum;
                // A name counts as known only if it matches a FontIcon member. In SVG mode, a name
                // that is not a FontIcon member is not looked up in SvgIcon either, so it falls
                // back to being used as a plain class.
                bool wasParsed = Enum.TryParse(pascalCase, true, out parsedEnum);

                if (wasParsed)
                {
                    if (!renderSvgIcons)
                    {
                        return parsedEnum;
                    }

                    if (renderSvgIcons)
                    {
                        var svgIcon = GetSvgIconFromString(pascalCase);
                        if (svgIcon == null)
                        {
                            string message = "No valid Kendo UI icon was found for the pased value $" + iconName + ". Please make sure you are referencing a valid icon.";
                            // The name matched a FontIcon member, but SvgIcon has no property of
                            // that name. In SVG mode this throws instead of falling back to a
                            // class.
                            throw new ArgumentException(message);
                        }

                        return svgIcon;
                    }
                }

                return iconName;
            }
            else
            {
                string message =
                    $"Unsupported value type passed to the {nameof(icon)} parameter. " +
                    $"The supported types are {typeof(FontIcon)}, {typeof(SvgIcon)}, or {typeof(string)}.";

                // Any other type throws, for example an int.
                throw new ArgumentException(message);
            }
        }

        private ISvgIcon GetSvgIconFromString(string icon)
        {
            var property = typeof(SvgIcon).GetProperty(icon, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.IgnoreCase);
            // The property is static, so the target object passed here is ignored.
            var value = property?.GetValue(this, null);

            return (ISvgIcon)value;
        }

        private string GetFontIconClass(FontIcon icon)
        {
            return "k-i-" + icon.ToString().PascalCaseToKebabCase();
        }
    }
}
