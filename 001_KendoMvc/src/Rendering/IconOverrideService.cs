/*
 * Collects icon overrides, both global and per component, validates them, and answers lookups for
 * a single icon. FromOptions fills a new instance from IKendoOptions, and the two setters merge
 * entries into private dictionaries, normalizing every icon name through NormalizeIconName.
 * HasOverrides is recomputed only after a setter completes without throwing. Resolve normalizes
 * the requested name the same way and checks the component's dictionary before the global one, so
 * a component override wins over a global override for the same icon.
 */
namespace Kendo.Mvc.Rendering
{
    using System;
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure;
    using Telerik.SvgIcons;

    public class IconOverrideService : IIconOverrideService
    {
        private readonly Dictionary<string, object> _globalOverrides = new Dictionary<string, object>();
        private readonly Dictionary<string, Dictionary<string, object>> _componentOverrides = new Dictionary<string, Dictionary<string, object>>();

        public static IconOverrideService FromOptions(IKendoOptions options)
        {
            var service = new IconOverrideService();

            if (options != null)
            {
                service.SetGlobalOverrides(options.IconOverrides);
                service.SetComponentOverrides(options.ComponentIconOverrides);
            }

            return service;
        }

        /// <summary>
        /// True once either dictionary holds at least one entry; while it is false, Resolve returns
        /// null immediately.
        /// </summary>
        public bool HasOverrides { get; private set; }

        public void SetGlobalOverrides(IDictionary<string, object> dictionary)
        {
            if (dictionary == null)
            {
                return;
            }

            foreach (var kvp in dictionary)
            {
                var iconName = NormalizeIconName(kvp.Key, dictionary);

                // Only strings and ISvgIcon instances are accepted, and any other value, including
                // null, throws. Entries stored before the throw stay in the dictionary, and
                // HasOverrides is not recomputed for that call.
                if (kvp.Value is string || kvp.Value is ISvgIcon)
                {
                    // Indexer assignment means a later key that normalizes to the same name
                    // overwrites the earlier value instead of throwing.
                    _globalOverrides[iconName] = kvp.Value;
                    continue;
                }

                throw new ArgumentException("Global icon overrides must use string or ISvgIcon values.", "dictionary");
            }

            HasOverrides = _globalOverrides.Count > 0 || _componentOverrides.Count > 0;
        }

        public void SetComponentOverrides(IDictionary<object, object> dictionary)
        {
            if (dictionary == null)
            {
                return;
            }

            foreach (var kvp in dictionary)
            {
                // Keys must be TelerikComponents values. Their ToString text becomes the component
                // name, which Resolve matches exactly with the dictionary's default case-sensitive
                // comparer.
                if (!(kvp.Key is TelerikComponents) || !(kvp.Value is IDictionary<string, object>))
                {
                    throw new ArgumentException("Component icon overrides must use TelerikComponents keys and string/object dictionaries.", "dictionary");
                }

                var componentName = kvp.Key.ToString();
                // An existing component dictionary is reused, so repeated calls merge icon entries
                // per component rather than replacing the whole set.
                if (!_componentOverrides.ContainsKey(componentName))
                {
                    _componentOverrides[componentName] = new Dictionary<string, object>();
                }

                var overrides = (IDictionary<string, object>)kvp.Value;
                foreach (var icon in overrides)
                {
                    var iconName = NormalizeIconName(icon.Key, dictionary);

                    if (icon.Value is string || icon.Value is ISvgIcon)
                    {
                        _componentOverrides[componentName][iconName] = icon.Value;
                        continue;
                    }

                    throw new ArgumentException("Component icon overrides must use string or ISvgIcon values.", "dictionary");
                }
            }

            HasOverrides = _globalOverrides.Count > 0 || _componentOverrides.Count > 0;
        }

        private static string NormalizeIconName(string iconName, object dictionary)
        {
            // The null-conditional keeps a null key as null, so the empty check below rejects it
            // with ArgumentException instead of a NullReferenceException.
            iconName = iconName?.PascalCaseToKebabCase().ToLowerInvariant();

            // After conversion, a valid name is non-empty, has no leading, trailing or doubled
            // hyphen, and contains only letters, digits and hyphens; a converted name such as "-x"
            // or "a--b" throws.
            if (string.IsNullOrEmpty(iconName) ||
                iconName.StartsWith("-") ||
                iconName.EndsWith("-") ||
                iconName.Contains("--"))
            {
                throw new ArgumentException("Icon override keys must use lowercase kebab-case names.", "dictionary");
            }

            foreach (var ch in iconName)
            {
                if (!char.IsLetterOrDigit(ch) && ch != '-')
                {
                    throw new ArgumentException("Icon override keys must use lowercase kebab-case names.", "dictionary");
                }
            }

            return iconName;
        }

        public object Resolve(string iconName, string componentName = null)
        {
            // Names containing a space, or any other character that NormalizeIconName refuses,
            // have no override and return null.
            if (!HasOverrides || string.IsNullOrEmpty(iconName) || iconName.Contains(" "))
            {
                return null;
            }

            try
            {
                // Lookup keys are normalized exactly as stored keys were, so callers may pass any
                // form the setters accepted. A name that fails validation is treated as having no
                // override rather than throwing.
                iconName = NormalizeIconName(iconName, null);
            }
            catch (ArgumentException)
            {
                return null;
            }

            Dictionary<string, object> componentOverrides;
            // A missing component, or a component dictionary without this icon, falls through to
            // the global lookup.
            if (!string.IsNullOrEmpty(componentName) &&
                _componentOverrides.TryGetValue(componentName, out componentOverrides))
            {
                object value;
                if (componentOverrides.TryGetValue(iconName, out value))
                {
                    return value;
                }
            }

            object globalValue;
            if (_globalOverrides.TryGetValue(iconName, out globalValue))
            {
                return globalValue;
            }

            return null;
        }

    }
}
