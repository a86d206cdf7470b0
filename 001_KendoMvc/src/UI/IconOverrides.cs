using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;
using Telerik.FontIcons;
using Telerik.SvgIcons;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// This class is responsible for rendering the SmartBox command in the Grid Toolbar.
    /// </summary>
    public class GridToolBarSmartBoxCommand : GridActionCommandBase
    {
        public override IEnumerable<Kendo.Mvc.UI.Html.IGridButtonBuilder> CreateDisplayButtons(IGridUrlBuilder urlBuilder, Kendo.Mvc.UI.Html.IGridHtmlHelper htmlHelper, GridButtonSettings settings)
        {
            var result = new Kendo.Mvc.UI.Html.GridButtonFactory();

            var button = result.CreateButton<Kendo.Mvc.UI.Html.GridSmartBoxBuilder>(ButtonType, settings);

            // An empty or null Text falls back to the localized search label.
            button.Text = string.IsNullOrEmpty(this.Text) ? Kendo.Mvc.Resources.Messages.Grid_Search : this.Text;

            return new Kendo.Mvc.UI.Html.GridSmartBoxBuilder[] { button };
        }
    }

    /// <summary>
    /// This class is responsible for rendering the Spacer command in the Grid Toolbar.
    /// </summary>
    public class GridToolBarSpacerCommand<T> : GridActionCommandBase
        where T : class
    {
        public override IEnumerable<Kendo.Mvc.UI.Html.IGridButtonBuilder> CreateDisplayButtons(IGridUrlBuilder urlBuilder, Kendo.Mvc.UI.Html.IGridHtmlHelper htmlHelper, GridButtonSettings settings)
        {
            var result = new Kendo.Mvc.UI.Html.GridButtonFactory();

            var button = result.CreateButton<Kendo.Mvc.UI.Html.GridSpacerBuilder>(ButtonType, settings);

            return new Kendo.Mvc.UI.Html.GridSpacerBuilder[] { button };
        }
    }

    /// <summary>
    /// Provides helper methods for creating icon elements based on the configured icon type (font or SVG).
    /// Encapsulates logic for icon rendering, enum/class/SVG resolution, and related edge-case handling.
    /// </summary>
    public class IconBuilder : IIconBuilder
    {
        private const string svgIconClassTemplate = "k-svg-i-{0}";
        private readonly IKendoOptions kendoOptions;
        private readonly bool renderSvgIcons;

        public IconBuilder()
        {
            // Options are resolved per IconBuilder, but overrides are loaded into the shared
            // service only once.
            this.kendoOptions = DI.Current.Resolve<IKendoOptions>();
            this.renderSvgIcons = this.kendoOptions.IconType == IconType.Svg;
            Kendo.Mvc.UI.IconOverrideService.Instance.EnsureInitialized(this.kendoOptions);
        }

        /// <summary>
        /// Creates an icon element from the specified icon value.
        /// </summary>
        /// <remarks>Accepts string values, enum values, <see cref="FontIcon"/> or <see cref="ISvgIcon"/> instances.
        /// See <see href="https://docs.telerik.com/icons/sass/icons">string values</see> for a list of supported string values.
        /// </remarks>
        /// <param name="icon">The icon to create. Accepts string values, enum values, <see cref="FontIcon"/> or <see cref="ISvgIcon"/> instances.
        /// See <see href="https://docs.telerik.com/icons/sass/icons">string values</see> for a list of supported string values.
        /// </param>
        /// <param name="elementType">The HTML element type to wrap the icon. Defaults to "span". Examples are "i", "div", "span",
        /// or any other valid HTML element type.</param>
        /// <returns>An IHtmlNode representing the created icon element. The result can differ based on the value of
        /// KendoOptions.IconType.</returns>
        public IHtmlNode CreateIcon(object icon, string elementType = "span")
        {
            return CreateIcon(icon, elementType, null, null);
        }

        /// <summary>
        /// Creates an icon element from the specified icon value.
        /// </summary>
        /// <remarks>Accepts string values, enum values, <see cref="FontIcon"/> or <see cref="ISvgIcon"/> instances.
        /// See <see href="https://docs.telerik.com/icons/sass/icons">string values</see> for a list of supported string values.
        /// </remarks>
        /// <param name="icon">The icon to create. Accepts string values, enum values, <see cref="FontIcon"/> or <see cref="ISvgIcon"/> instances.
        /// See <see href="https://docs.telerik.com/icons/sass/icons">string values</see> for a list of supported string values.
        /// </param>
        /// <param name="elementType">The HTML element type to wrap the icon. Defaults to "span". Examples are "i", "div", "span",
        /// or any other valid HTML element type.</param>
        /// <param name="variant">The optional icon variant. When provided and defined by the SVG icon,
        /// the content of that variant is rendered instead of the default icon content.
        /// </param>
        /// <returns>An IHtmlNode representing the created icon element. The result can differ based on the value of 
        /// KendoOptions.IconType, <paramref name="elementType"/> and <paramref name="variant"/>.</returns>
        public IHtmlNode CreateIcon(object icon, string elementType, IconVariant? variant)
        {
            return CreateIcon(icon, elementType, variant, null);
        }

        /// <summary>
        /// Creates an icon element from the specified icon value with optional component-scoped icon overrides.
        /// </summary>
        /// <param name="icon">The icon to create. Accepts string values, enum values, <see cref="FontIcon"/> or <see cref="ISvgIcon"/> instances.</param>
        /// <param name="elementType">The HTML element type to wrap the icon.</param>
        /// <param name="variant">The optional icon variant.</param>
        /// <param name="componentName">The Telerik component name used for scoped icon overrides.</param>
        /// <returns>An IHtmlNode representing the created icon element.</returns>
        public IHtmlNode CreateIcon(object icon, string elementType, IconVariant? variant, string componentName)
        {
            // The override is swapped in before parsing, so a replacement string or ISvgIcon goes
            // through the same font/SVG decision as the original icon. A string override that
            // names a font icon therefore still renders as SVG when the site is in SVG mode.
            var resolvedIcon = this.ResolveOverride(icon, componentName);
            var resolvedValue = this.ParseIcon(resolvedIcon);

            var svgIcon = resolvedValue as ISvgIcon;
            if (svgIcon != null)
            {
                return this.CreateSvgIcon(svgIcon, elementType, variant);
            }

            if (resolvedValue is FontIcon)
            {
                return this.CreateFontIcon(GetFontIconClass((FontIcon)resolvedValue), elementType);
            }

            // Fallback for a string that matched no FontIcon name in font mode. The resolved
            // string, with its original casing and prefix kept, becomes the CSS class as it
            // stands. A null icon reaches here too, which adds a null class.
            return this.CreateFontIcon(resolvedIcon as string, elementType);
        }

        /// <summary>
        /// Creates the icon in a span element, with the overrides for the given component applied.
        /// </summary>
        public IHtmlNode CreateIcon(object icon, IconVariant? variant, string componentName)
        {
            return CreateIcon(icon, "span", variant, componentName);
        }

        private object ResolveOverride(object icon, string componentName)
        {
            // When nothing is registered, or the icon is null, this skips every lookup, so the
            // name rules enforced by the override service never apply.
            if (!IconOverrideService.Instance.HasOverrides || icon == null)
            {
                return icon;
            }

            string iconName = null;
            var stringIcon = icon as string;
            if (stringIcon != null)
            {
                iconName = stringIcon;
            }
            else
            {
                var svgIcon = icon as ISvgIcon;
                if (svgIcon != null)
                {
                    iconName = svgIcon.Name;
                }
                else if (icon is FontIcon)
                {
                    // Enum names are turned into kebab-case so they match the keys the override
                    // service stores, e.g. ArrowLeft becomes "arrow-left".
                    iconName = ((FontIcon)icon).ToString().PascalCaseToKebabCase();
                }
            }

            if (iconName == null)
            {
                return icon;
            }

            // Resolve returns null for names containing spaces or any other character that is not a
            // letter, digit or hyphen.
            var resolvedOverride = IconOverrideService.Instance.Resolve(iconName, componentName);
            if (resolvedOverride == null)
            {
                // The second lookup uses the kebab-cased, lower-case form of the name, and runs
                // only when that form differs from the name as given.
                var normalizedIconName = iconName.PascalCaseToKebabCase().ToLowerInvariant();
                if (normalizedIconName != iconName)
                {
                    resolvedOverride = IconOverrideService.Instance.Resolve(normalizedIconName, componentName);
                }
            }

            return resolvedOverride ?? icon;
        }

        private IHtmlNode CreateFontIcon(string fontIconClass, string elementType)
        {
            return new HtmlElement(elementType)
                    .AddClass("k-icon", "k-font-icon", fontIconClass);
        }

        private IHtmlNode CreateSvgIcon(ISvgIcon icon, string elementType, IconVariant? variant)
        {
            // Variants are keyed by the serialized enum text, so that text must match the keys in
            // ISvgIcon.Variants.
            var variantValue = variant.HasValue ? variant.Value.Serialize() : null;
            var parent = new HtmlElement(elementType)
                            .AddClass(
                                "k-icon", "k-svg-icon",
                                string.Format(svgIconClassTemplate, icon.Name));

            var svg = new HtmlElement("svg")
                            .Attribute("viewBox", icon.ViewBox)
                            .Attribute("aria-hidden", "true")
                            .Attribute("focusable", "false")
                            .Attribute("xmlns", "http://www.w3.org/2000/svg")
                            .AppendTo(parent);

            var path = icon.Content;

            // A variant is applied only when the icon defines it. An unknown or absent variant
            // silently keeps the default content.
            if (!string.IsNullOrEmpty(variantValue) && icon.Variants != null && icon.Variants.ContainsKey(variantValue))
            {
                path = icon.Variants[variantValue];
            }

            // The icon content is inserted as inner markup of the svg element, so it must already
            // be valid SVG child markup.
            svg.Html(path);

            return parent;
        }

        private object ParseIcon(object icon)
        {
            if (icon == null)
            {
                return null;
            }

            if (icon is FontIcon)
            {
                return icon;
            }

            var svgIcon = icon as ISvgIcon;
            if (svgIcon != null)
            {
                return svgIcon;
            }

            var iconString = icon as string;
            if (iconString != null)
            {
                // Namespace prefixes are stripped and the value lower-cased before conversion,
                // e.g. "Telerik.FontIcons.Plus" becomes "plus" and then "Plus".
                var strippedIconValue = iconString.Replace("Telerik.SvgIcons.", string.Empty).Replace("Telerik.FontIcons.", string.Empty).ToLower();
                var iconValue = strippedIconValue.KebabCaseToPascalCase();

                FontIcon fontIcon;
                // Case-insensitive. Enum.TryParse also accepts numeric strings and comma-separated
                // names, so those count as matches as well.
                if (Enum.TryParse(iconValue, true, out fontIcon))
                {
                    if (!this.renderSvgIcons)
                    {
                        return fontIcon;
                    }

                    if (this.renderSvgIcons)
                    {
                        // In SVG mode a string must match both a FontIcon name and a public static
                        // property of SvgIcon. Matching only the first throws below instead of
                        // falling back to a font class.
                        var resultIcon = this.GetSvgIconFromString(iconValue);

                        if (resultIcon == null)
                        {
                            throw new ArgumentException("No valid Kendo UI icon was found for the pased value $" + iconString + ". Please make sure you are referencing a valid icon.");
                        }

                        return resultIcon;
                    }
                }

                return iconString;
            }

            throw new ArgumentException("Unsupported value type passed to the icon parameter. " +
                $"The supported types are {typeof(FontIcon)}, {typeof(SvgIcon)}, or {typeof(string)}.");
        }

        private ISvgIcon GetSvgIconFromString(string icon)
        {
            // The property lookup ignores case, so "plus" and "Plus" find the same SvgIcon member.
            // A null result means no such property exists.
            return (ISvgIcon)typeof(SvgIcon).GetProperty(icon, System.Reflection.BindingFlags.IgnoreCase | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public)?.GetValue(this);
        }

        private string GetFontIconClass(FontIcon icon)
        {
            return "k-i-" + icon.ToString().PascalCaseToKebabCase();
        }
    }

    internal class IconOverrideScriptInitializer
    {
        /// <summary>
        /// EscapeHtml encodes characters such as '&lt;', '&gt;' and '&amp;' in every string, so the
        /// generated call can sit inside an inline script block without its text ending the block.
        /// </summary>
        private static readonly JsonSerializerSettings serializerSettings = new JsonSerializerSettings
        {
            StringEscapeHandling = StringEscapeHandling.EscapeHtml
        };

        /// <summary>
        /// Builds a single kendo.setIcons({...}); call. Global entries come first, then component
        /// entries, all at the same object level.
        /// </summary>
        public string Initialize(IDictionary<string, object> globalOverrides, IDictionary<object, object> componentOverrides)
        {
            // Returns null rather than an empty call when there is nothing to emit, so the caller
            // can skip writing a script.
            if ((globalOverrides == null || globalOverrides.Count == 0) && (componentOverrides == null || componentOverrides.Count == 0))
            {
                return null;
            }

            var sb = new StringBuilder();
            sb.Append("kendo.setIcons(");
            sb.Append("{");

            var first = true;

            if (globalOverrides != null)
            {
                foreach (var entry in globalOverrides)
                {
                    AppendEntry(sb, ref first, entry.Key, entry.Value, true);
                }
            }

            if (componentOverrides != null)
            {
                foreach (var component in componentOverrides)
                {
                    // Components whose value is not a string/object dictionary are skipped without
                    // output.
                    var componentSettings = component.Value as IDictionary<string, object>;
                    if (componentSettings == null)
                    {
                        continue;
                    }

                    // Component names are only lower-cased, not kebab-cased, e.g. a component
                    // named DropDownList is written as "dropdownlist".
                    AppendEntry(sb, ref first, component.Key.ToString(), componentSettings, false);
                }
            }

            sb.Append("}");
            sb.Append(");");

            return sb.ToString();
        }

        private void AppendEntry(StringBuilder sb, ref bool first, string key, object value, bool isIconName)
        {
            if (!first)
            {
                sb.Append(",");
            }

            first = false;

            // Icon-name keys are kebab-cased and lower-cased, e.g. "ArrowLeft" becomes
            // "arrow-left".
            sb.Append(JsonConvert.SerializeObject(isIconName ? NormalizeIconName(key) : NormalizeKey(key), serializerSettings));
            sb.Append(":");
            sb.Append(SerializeValue(value));
        }

        private string SerializeValue(object value)
        {
            var iconName = value as string;
            if (iconName != null)
            {
                // String replacements are normalized the same way as keys, so a value of
                // "ChevronDown" is emitted as "chevron-down".
                return JsonConvert.SerializeObject(NormalizeIconName(iconName), serializerSettings);
            }

            var svgIcon = value as ISvgIcon;
            if (svgIcon != null)
            {
                return SerializeSvgIcon(svgIcon);
            }

            var dictionary = value as IDictionary<string, object>;
            if (dictionary != null)
            {
                return this.SerializeStringDictionary(dictionary);
            }

            // Any value that is not a string, ISvgIcon or string/object dictionary is written as a
            // JSON null.
            return "null";
        }

        private string SerializeStringDictionary(IDictionary<string, object> dictionary)
        {
            var sb = new StringBuilder();
            sb.Append("{");

            var first = true;
            foreach (var entry in dictionary)
            {
                AppendEntry(sb, ref first, entry.Key, entry.Value, true);
            }

            sb.Append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Only name, viewBox and content are emitted. Variants are not part of the client-side
        /// override.
        /// </summary>
        private string SerializeSvgIcon(ISvgIcon icon)
        {
            var sb = new StringBuilder();
            sb.Append("{");
            sb.Append("\"name\":");
            sb.Append(JsonConvert.SerializeObject(icon.Name, serializerSettings));
            sb.Append(",\"viewBox\":");
            sb.Append(JsonConvert.SerializeObject(icon.ViewBox, serializerSettings));
            sb.Append(",\"content\":");
            sb.Append(JsonConvert.SerializeObject(icon.Content, serializerSettings));
            sb.Append("}");

            return sb.ToString();
        }

        private string NormalizeKey(object key)
        {
            return key.ToString().ToLowerInvariant();
        }

        private string NormalizeIconName(string name)
        {
            return name.PascalCaseToKebabCase().ToLowerInvariant();
        }
    }

    public class IconOverrideService
    {
        private readonly Dictionary<string, object> _globalOverrides = new Dictionary<string, object>();
        private readonly Dictionary<string, Dictionary<string, object>> _componentOverrides = new Dictionary<string, Dictionary<string, object>>();
        private readonly object _syncRoot = new object();
        /// <summary>
        /// Process-wide singleton. Every IconBuilder shares the same override tables.
        /// </summary>
        private static readonly IconOverrideService _instance = new IconOverrideService();
        /// <summary>
        /// Both flags are volatile so the unlocked reads in EnsureInitialized and HasOverrides see
        /// writes made under the lock.
        /// </summary>
        private volatile bool _initialized;
        private volatile bool _hasOverrides;

        /// <summary>
        /// Gets the singleton instance of the icon override service.
        /// </summary>
        public static IconOverrideService Instance => _instance;

        public bool HasOverrides => this._hasOverrides;

        public void EnsureInitialized(IKendoOptions options)
        {
            // Double-checked so that, after the first call, construction of an IconBuilder does
            // not take the lock.
            if (this._initialized)
            {
                return;
            }

            lock (this._syncRoot)
            {
                if (this._initialized)
                {
                    return;
                }

                // Null options still mark the service initialized. Options passed later are
                // ignored until Reset is called.
                if (options != null)
                {
                    // Only the first options seen are loaded. Later option changes need Reset to
                    // take effect.
                    this.SetGlobalOverrides(options.IconOverrides);
                    this.SetComponentOverrides(options.ComponentIconOverrides);
                }

                this._initialized = true;
            }
        }

        /// <summary>
        /// Registers global icon overrides that apply across all components.
        /// Supported value types: string or ISvgIcon.
        /// </summary>
        /// <param name="dictionary">The icon override dictionary containing icon name and replacement value pairs.</param>
        public void SetGlobalOverrides(IDictionary<string, object> dictionary)
        {
            if (dictionary == null)
            {
                return;
            }

            lock (this._syncRoot)
            {
                foreach (var entry in dictionary)
                {
                    // Keys are normalized before storing, so "ArrowLeft" and "arrow-left"
                    // overwrite each other.
                    var normalizedKey = NormalizeIconName(entry.Key, dictionary);
                    // Entries are stored one at a time, so an invalid entry throws after earlier
                    // entries in the same dictionary are already stored.
                    if (!(entry.Value is string) && !(entry.Value is ISvgIcon))
                    {
                        throw new ArgumentException("Global icon overrides must use string or ISvgIcon values.", nameof(dictionary));
                    }
                    // Calls merge into the existing table, and the last value written for a key
                    // wins.
                    this._globalOverrides[normalizedKey] = entry.Value;
                }

                // A component with an empty inner dictionary still counts, which turns
                // HasOverrides on.
                this._hasOverrides = this._globalOverrides.Count > 0 || this._componentOverrides.Count > 0;
            }
        }

        /// <summary>
        /// Registers component-scoped icon overrides.
        /// The outer key must be a TelerikComponents enum value.
        /// The inner dictionary contains icon name and replacement value pairs.
        /// </summary>
        /// <param name="dictionary">The dictionary containing component names and their icon override dictionaries.</param>
        public void SetComponentOverrides(IDictionary<object, object> dictionary)
        {
            if (dictionary == null)
            {
                return;
            }

            lock (this._syncRoot)
            {
                foreach (var componentEntry in dictionary)
                {
                    if (!(componentEntry.Key is TelerikComponents) ||
                        !(componentEntry.Value is IDictionary<string, object> innerDictionary))
                    {
                        throw new ArgumentException("Component icon overrides must use TelerikComponents keys and string/object dictionaries.", nameof(dictionary));
                    }

                    var componentName = componentEntry.Key.ToString();
                    // Inner tables are merged across calls rather than replaced.
                    if (!this._componentOverrides.ContainsKey(componentName))
                    {
                        this._componentOverrides[componentName] = new Dictionary<string, object>();
                    }

                    foreach (var iconEntry in innerDictionary)
                    {
                        var normalizedKey = NormalizeIconName(iconEntry.Key, dictionary);
                        if (!(iconEntry.Value is string) && !(iconEntry.Value is ISvgIcon))
                        {
                            throw new ArgumentException("Component icon overrides must use string or ISvgIcon values.", nameof(dictionary));
                        }
                        this._componentOverrides[componentName][normalizedKey] = iconEntry.Value;
                    }
                }

                this._hasOverrides = this._globalOverrides.Count > 0 || this._componentOverrides.Count > 0;
            }
        }

        private static string NormalizeIconName(string iconName, object dictionary)
        {
            // Null, and any name that normalizes to empty, is rejected below.
            iconName = iconName?.PascalCaseToKebabCase()?.ToLowerInvariant();

            // Leading, trailing and doubled hyphens are rejected, e.g. "-plus", "plus-" and
            // "arrow--left" all throw.
            if (string.IsNullOrEmpty(iconName) || iconName.StartsWith("-") || iconName.EndsWith("-") || iconName.Contains("--"))
            {
                throw new ArgumentException("Icon override keys must use lowercase kebab-case names.", nameof(dictionary));
            }

            foreach (var currentChar in iconName)
            {
                // char.IsLetterOrDigit also accepts non-ASCII letters and digits, while
                // underscores, dots and spaces throw.
                if (!char.IsLetterOrDigit(currentChar) && currentChar != '-')
                {
                    throw new ArgumentException("Icon override keys must use lowercase kebab-case names.", nameof(dictionary));
                }
            }

            return iconName;
        }

        /// <summary>
        /// Resolves an override for an icon. Returns the override value or null if no override exists.
        /// Resolution order: component-scoped, then global.
        /// </summary>
        public object Resolve(string iconName, string componentName = null)
        {
            // Names with spaces return null here instead of reaching normalization, which would
            // throw.
            if (!this.HasOverrides ||
                string.IsNullOrEmpty(iconName) ||
                iconName.Contains(" "))
            {
                return null;
            }

            try
            {
                iconName = NormalizeIconName(iconName, null);
            }
            catch (ArgumentException)
            {
                return null;
            }

            // Locked because the Set methods can mutate the tables concurrently.
            lock (this._syncRoot)
            {
                // A component-scoped entry takes precedence. The global table is consulted only
                // when the component has no entry for this icon.
                if (!string.IsNullOrEmpty(componentName) &&
                    this._componentOverrides.TryGetValue(componentName, out var componentDictionary) &&
                    componentDictionary.TryGetValue(iconName, out var componentOverride))
                {
                    return componentOverride;
                }

                if (this._globalOverrides.TryGetValue(iconName, out var globalOverride))
                {
                    return globalOverride;
                }
            }

            return null;
        }

        /// <summary>
        /// Clears all registered global and component overrides and resets the initialization state.
        /// </summary>
        public void Reset()
        {
            lock (this._syncRoot)
            {
                // After Reset, the next IconBuilder reloads overrides from its options.
                this._globalOverrides.Clear();
                this._componentOverrides.Clear();
                this._hasOverrides = false;
                this._initialized = false;
            }
        }
    }
}
