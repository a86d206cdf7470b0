namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// The expand/collapse animation of a component, written under an "animation" key.
    /// </summary>
    public class ExpandableAnimation : JsonObject
    {
        public ExpandableAnimation()
        {
            Enabled = true;
        }

        /// <summary>
        /// Whether the animation runs (true by default).
        /// </summary>
        public bool Enabled { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // Only a switched-off animation is written; the client's default animation is kept
            // otherwise.
            if (!Enabled)
            {
                json["animation"] = false;
            }
        }
    }
}
