using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
	/// <summary>
	/// Each method registers one handler name under its event key and returns this for chaining.
	/// </summary>
	public class TileLayoutEventBuilder : EventBuilder
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="TileLayoutEventBuilder"/> class.
		/// </summary>
		/// <param name="events">The events.</param>
		public TileLayoutEventBuilder(IDictionary<string, object> events) : base(events)
		{
		}

        /// <summary>
        /// Sets the resize event handler.
        /// </summary>
        /// <param name="handler">The handler.</param>
        public TileLayoutEventBuilder Resize(string handler)
        {
            Handler("resize", handler);

            return this;
        }

		/// <summary>
		/// Sets the reorder event handler.
		/// </summary>
		/// <param name="handler">The handler.</param>
		public TileLayoutEventBuilder Reorder(string handler)
		{
			Handler("reorder", handler);

			return this;
		}

        /// <summary>
        /// Sets the kendokeydown event handler.
        /// </summary>
        /// <param name="handler">The handler.</param>
        public TileLayoutEventBuilder KendoKeydown(string handler)
        {
            // The key is camel-cased "kendoKeydown", unlike the lower-case "resize" and "reorder".
            // Keep that exact spelling when adding events.
            Handler("kendoKeydown", handler);

            return this;
        }
	}
}
