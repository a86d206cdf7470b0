using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Save-as options for the image. Unset values are omitted.
    /// </summary>
    public class ImageEditorSaveAsSettings:JsonObject
    {
        public ImageEditorSaveAsSettings()
        {
        }

        /// <summary>
        ///  Sets the default file name of the image.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        ///  Indicates whether the proxy should always be used to save the image.
        ///  If ResizeServiceUrl option is not set, this option is unused.
        /// </summary>
        public bool? ForceProxy { get; set; }

        /// <summary>
        ///  Sets the URL, which handles saving for the editor's proxy.
        /// </summary>
        public string ProxyURL { get; set; }

        /// <summary>
        ///  Sets the target of the proxy.
        ///  By default, the target is "_blank", so all images are saved in a new tab.
        /// </summary>
        public string ProxyTarget { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (FileName.HasValue()) json["fileName"] = FileName;

            // Nullable, so null leaves the key out while an explicit false is still written.
            if (ForceProxy.HasValue) json["forceProxy"] = ForceProxy;

            // The key keeps the uppercase "URL" as "proxyURL" rather than following the camelCase
            // pattern of the other keys.
            if (ProxyURL.HasValue()) json["proxyURL"] = ProxyURL;

            if (ProxyTarget.HasValue()) json["proxyTarget"] = ProxyTarget;
        }
    }
}
