/*
 * Registers the signature's change, close, open and kendoKeydown client events by calling the
 * inherited Handler with a fixed key on the dictionary given to the constructor. Unlike the other
 * event builders here, it offers only string overloads, so no delegate handler can be passed.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;
    using Infrastructure;

    public class SignatureEventBuilder : EventBuilder
    {
        public SignatureEventBuilder(IDictionary<string, object> events) :
            base(events)
        {
        }

        public SignatureEventBuilder Change(string handler)
        {
            Handler("change", handler);
            return this;
        }

        public SignatureEventBuilder Close(string handler)
        {
            Handler("close", handler);
            return this;
        }

        public SignatureEventBuilder Open(string handler)
        {
            Handler("open", handler);
            return this;
        }

        public SignatureEventBuilder KendoKeydown(string handler)
        {
            Handler("kendoKeydown", handler);
            return this;
        }
    }
}
