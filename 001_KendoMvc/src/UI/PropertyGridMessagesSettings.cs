/*
 * Holds the property grid's texts: a default group name plus the command texts as a nested object.
 * For example, setting only a Search command text gives {"commands": {"search": ...}}, with no
 * "defaultGroupName" key.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The texts of the property grid. Each option is written only when it is set.
    /// </summary>
    public class PropertyGridMessagesSettings : JsonObject
    {
        public PropertyGridMessagesSettings()
        {
            // Commands starts non-null, so Serialize can call ToJson on it without a check.
            Commands = new PropertyGridMessagesCommandsSettings();
        }

        public string DefaultGroupName { get; set; }

        public PropertyGridMessagesCommandsSettings Commands { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (DefaultGroupName.HasValue())
            {
                json["defaultGroupName"] = DefaultGroupName;
            }

            var commands = Commands.ToJson();
            // Commands with no texts set yield an empty dictionary, which is left out.
            if (commands.Any())
            {
                json["commands"] = commands;
            }
        }
    }
}
