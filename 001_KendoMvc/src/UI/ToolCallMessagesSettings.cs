/*
 * Holds the ToolCall's texts as two nested JSON objects: one for button and label texts and one
 * for the text of each state. Each Serialize override adds a key only when its string is
 * non-empty. The outer object embeds "states" only when that object has an entry, so unset
 * messages give an empty dictionary, which ToolCall leaves out.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class ToolCallMessagesSettings : JsonObject
    {
        public ToolCallMessagesSettings()
        {
            // Created here because Serialize calls ToJson on States without a null check.
            States = new ToolCallMessagesStatesSettings();
        }

        public ToolCallMessagesStatesSettings States { get; set; }
        public string Approve { get; set; }
        public string Reject { get; set; }
        public string ParametersLabel { get; set; }
        public string ResultLabel { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            var states = States.ToJson();
            if (states.Any())
            {
                json["states"] = states;
            }

            if (Approve.HasValue()) { json["approve"] = Approve; }
            if (Reject.HasValue()) { json["reject"] = Reject; }
            if (ParametersLabel.HasValue()) { json["parametersLabel"] = ParametersLabel; }
            if (ResultLabel.HasValue()) { json["resultLabel"] = ResultLabel; }
        }
    }

    public class ToolCallMessagesStatesSettings : JsonObject
    {
        public ToolCallMessagesStatesSettings()
        {
        }

        public string Active { get; set; }
        public string Completed { get; set; }
        public string AwaitingApproval { get; set; }
        public string Error { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // These keys match the strings ToolCallState serializes to; for example,
            // AwaitingApproval is "awaitingApproval" in both.
            if (Active.HasValue()) { json["active"] = Active; }
            if (Completed.HasValue()) { json["completed"] = Completed; }
            if (AwaitingApproval.HasValue()) { json["awaitingApproval"] = AwaitingApproval; }
            if (Error.HasValue()) { json["error"] = Error; }
        }
    }
}
