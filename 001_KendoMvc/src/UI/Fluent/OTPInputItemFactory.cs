namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Adds the groups of an OTP input, one builder per group.
    /// </summary>
    public class OTPInputItemFactory : IHideObjectMembers
    {
        private readonly List<OTPInputItem> container;

        public OTPInputItemFactory(List<OTPInputItem> container)
        {
            this.container = container;
        }

        public OTPInputItemBuilder Add()
        {
            var item = new OTPInputItem();
            container.Add(item);
            return new OTPInputItemBuilder(item);
        }
    }
}
