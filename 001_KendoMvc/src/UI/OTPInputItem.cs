namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// A group of fields of an OTP input: its length.
    /// </summary>
    public class OTPInputItem : JsonObject
    {
        public double? GroupLength { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (GroupLength.HasValue)
            {
                json["groupLength"] = GroupLength;
            }
        }
    }
}
