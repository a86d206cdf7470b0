using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Resources;

namespace Kendo.Mvc.UI
{
    public class GridFilterableSettings : JsonObject
    {
        public GridFilterableSettings()
        {
            Mode = GridFilterMode.Menu;
            Messages = new FilterableMessages();
            Operators = new FilterableOperators();
        }

        /// <summary>
        /// Gets or sets a value indicating if filters are enabled.
        /// Default value is <c>false</c>.
        /// </summary>
        public bool Enabled
        {
            get;
            set;
        }

        public bool? Extra
        {
            get;
            set;
        }


        /// <summary>
        /// Gets or sets a value indicating whether mode of the filter.
        /// Default value is <see cref="GridFilterMode.Menu"/>.
        /// </summary>
        public GridFilterMode Mode
        {
            get;
            set;
        }

        /// <summary>
        ///  Gets an object which defines the messages for the filterable.
        /// </summary>
        public FilterableMessages Messages
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets an <see cref="FilterableOperators"/> object which defines the operators for the filterable.
        /// </summary>
        public FilterableOperators Operators
        {
            get;
            set;
        }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // Extra is written only when set, so null keeps the client default.
            if (Extra.HasValue)
            {
                json["extra"] = Extra;
            }

            // Mode is a flag set. Exactly Row plus Menu is written as the text "menu, row". Any
            // other value except plain Menu is written as the enum. Menu alone is the default and
            // is left out.
            if (this.Mode == (GridFilterMode.Row | GridFilterMode.Menu))
            {
                json["mode"] = "menu, row";
            }     
            else if (this.Mode != GridFilterMode.Menu)
            {
                json["mode"] = this.Mode;
            }

            // Messages and Operators are written only when they produce at least one entry.
            // Enabled is never written here.
            var messages = this.Messages.ToJson();
            if (messages.Any())
            {
                json["messages"] = messages;
            }

            var operators = Operators.ToJson();
            if (operators.Any())
            {
                json["operators"] = operators;
            }
        }
    }
}
