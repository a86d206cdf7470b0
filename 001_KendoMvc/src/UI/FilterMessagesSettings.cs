/*
 * Carries the text strings a filter widget uses for its buttons and labels, and turns them into a
 * JSON dictionary. Each string is an independent optional setting. Serialize is the only place
 * they are read, and it writes just the ones that were given a value, leaving the rest out of the
 * dictionary entirely.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;
    
    public class FilterMessagesSettings : JsonObject
    {
        /// <summary>
        /// Every message starts out null, so a fresh instance writes no entries at all.
        /// </summary>
        public FilterMessagesSettings()
        { }

        public string AddExpression { get; set; }
        
        public string AddGroup { get; set; }
        
        public string And { get; set; }        
        public string Apply { get; set; }
        public string Close { get; set; }
        public string Fields { get; set; }        
        public string FilterExpressionLabel { get; set; }

        public string FilterLogicLabel { get; set; }
        public string MainFilterLogicLabel { get; set; }
        public string Operators { get; set; }

        public string Or { get; set; }

        /// <summary>
        /// Each property maps to its own camelCase key and is checked on its own with HasValue. For
        /// example, setting Apply to "Go" and Close to "Cancel" yields only apply and close
        /// entries. A new message needs both a property and a matching block here, or it never
        /// reaches the dictionary.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (AddExpression.HasValue())
            {
                json["addExpression"] = AddExpression;
            }

            if (AddGroup.HasValue())
            {
                json["addGroup"] = AddGroup;
            }

            if (And.HasValue())
            {
                json["and"] = And;
            }

            if (Apply.HasValue())
            {
                json["apply"] = Apply;
            }

            if (Close.HasValue())
            {
                json["close"] = Close;
            }

            if (Fields.HasValue())
            {
                json["fields"] = Fields;
            }

            if (FilterExpressionLabel.HasValue())
            {
                json["filterExpressionLabel"] = FilterExpressionLabel;
            }

            if (FilterLogicLabel.HasValue())
            {
                json["filterLogicLabel"] = FilterLogicLabel;
            }

            if (MainFilterLogicLabel.HasValue())
            {
                json["mainFilterLogicLabel"] = MainFilterLogicLabel;
            }

            if (Operators.HasValue())
            {
                json["operators"] = Operators;
            }

            if (Or.HasValue())
            {
                json["or"] = Or;
            }
        }
    }
}
