/*
 * Fluent builder that sets values on the OTPInputItem passed to its constructor, returning itself
 * from each setter so calls can be chained.
 */
using System.IO;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI.Fluent
{
    public class OTPInputItemBuilder : IHideObjectMembers
    {
        private readonly OTPInputItem container;

        public OTPInputItemBuilder(OTPInputItem settings)
        {
            container = settings;
        }

        public OTPInputItemBuilder GroupLength(double value)
        {
            container.GroupLength = value;

            return this;
        }

        /// <summary>
        /// Explicit interface implementation that returns the object's ordinary runtime type.
        /// </summary>
        System.Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
    }
}
