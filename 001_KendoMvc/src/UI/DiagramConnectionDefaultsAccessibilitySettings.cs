/*
 * Collects the accessibility options that every connection starts from and turns them into a
 * dictionary for the client.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The options DiagramConnectionDefaultsAccessibilitySettingsBuilder sets; only what is set is written.
    /// </summary>
    public class DiagramConnectionDefaultsAccessibilitySettings<TShapeModel, TConnectionModel>
        where TShapeModel : class
        where TConnectionModel : class
    {
        public string Role { get; set; }

        public string AriaRoleDescription { get; set; }

        public string AriaLabel { get; set; }

        public Dictionary<string, object> Serialize()
        {
            // A fresh dictionary is built on each call and only strings passing HasValue are
            // added. With nothing set the result is empty, and the defaults class then leaves out
            // its "accessibility" key.
            var settings = new Dictionary<string, object>();

            if (Role.HasValue())
            {
                settings["role"] = Role;
            }
            if (AriaRoleDescription.HasValue())
            {
                settings["ariaRoleDescription"] = AriaRoleDescription;
            }
            if (AriaLabel.HasValue())
            {
                settings["ariaLabel"] = AriaLabel;
            }

            return settings;
        }
    }
}
