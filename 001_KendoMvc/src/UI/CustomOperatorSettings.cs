namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// A filter operator of the application's own, written under its Name: its text and the
    /// client handler that applies it.
    /// </summary>
    public class CustomOperatorSettings
    {
        public string Name { get; set; }

        public string Text { get; set; }

        public ClientHandlerDescriptor Handler { get; set; }

        public IDictionary<string, object> Serialize()
        {
            var json = new Dictionary<string, object>();

            if (!string.IsNullOrEmpty(Text))
            {
                json["text"] = Text;
            }

            if (Handler != null && Handler.HasValue())
            {
                json["handler"] = Handler;
            }

            return json;
        }
    }
}
