/*
 * Maps each method to one client event name (change, audioPlay, reset, validate). It passes that
 * name and the handler to EventBuilder.Handler, which works on the dictionary given to the
 * constructor.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Attaches client handlers (function names) to the events of the Captcha widget.
    /// </summary>
    public class CaptchaEventBuilder : EventBuilder
    {
        public CaptchaEventBuilder(IDictionary<string, object> events) : base(events)
        {
        }

        public CaptchaEventBuilder Change(string handler)
        {
            Handler("change", handler);
            return this;
        }

        /// <summary>
        /// The event name is audioPlay in camel case, not the method name.
        /// </summary>
        public CaptchaEventBuilder AudioPlay(string handler)
        {
            Handler("audioPlay", handler);
            return this;
        }

        public CaptchaEventBuilder Reset(string handler)
        {
            Handler("reset", handler);
            return this;
        }

        public CaptchaEventBuilder Validate(string handler)
        {
            Handler("validate", handler);
            return this;
        }
    }
}
