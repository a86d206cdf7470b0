/*
 * Fluent builder that writes into the SecurityTrimming object it is given; each method returns the
 * builder for chaining.
 */
namespace Kendo.Mvc.UI
{
    public class SecurityTrimmingBuilder
    {
        public SecurityTrimmingBuilder(SecurityTrimming SecurityTrimmingInfo)
        {
            this.SecurityTrimmingInfo = SecurityTrimmingInfo;
        }

        protected SecurityTrimming SecurityTrimmingInfo { get; set; }

        public SecurityTrimmingBuilder Enabled(bool enable)
        {
            SecurityTrimmingInfo.Enabled = enable;
            return this;
        }

        public SecurityTrimmingBuilder HideParent(bool hideParent)
        {
            SecurityTrimmingInfo.HideParent = hideParent;
            // Setting HideParent, to true or false, also turns trimming back on, so calling it
            // after Enabled(false) undoes that call.
            SecurityTrimmingInfo.Enabled = true;
            return this;
        }
    }
}
