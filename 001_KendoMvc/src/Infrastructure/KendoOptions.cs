namespace Kendo.Mvc.Infrastructure
{
    using System.Collections.Generic;

    /// <summary>
    /// The <see cref="IKendoOptions"/> registered by KendoServices: inline scripts, SVG icons
    /// and no icon overrides, until the application changes them.
    /// </summary>
    public class KendoOptions : IKendoOptions
    {
        public bool DeferToScriptFiles { get; set; }

        [SerializableSetting]
        public IconType IconType { get; set; } = IconType.Svg;

        public IDictionary<string, object> IconOverrides { get; set; } = new Dictionary<string, object>();

        public IDictionary<object, object> ComponentIconOverrides { get; set; } = new Dictionary<object, object>();
    }
}
