using System.Collections.Generic;
using System.Linq;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// A button of a file manager dialog: its text, the handler it runs and whether it is the primary one.
    /// </summary>
    public class FileManagerDialogsMoveConfirmSettingsAction : JsonObject
    {
        public FileManagerDialogsMoveConfirmSettingsAction()
        {
            Action = new ClientHandlerDescriptor();
        }

        public string Text { get; set; }

        public ClientHandlerDescriptor Action { get; set; }

        public bool? Primary { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Text.HasValue())
            {
                json["text"] = Text;
            }

            if (Action.HasValue())
            {
                json["action"] = Action;
            }

            if (Primary.HasValue)
            {
                json["primary"] = Primary;
            }
        }
    }
}
