/*
 * Fluent builder for a button group item's badge: each method writes one setting onto the
 * ButtonGroupItemBadge passed in and returns the same builder, so calls chain. Icon details go
 * through a nested builder handed to a caller-supplied action. Template markup can be given as a
 * string or taken from HTML content. Later calls overwrite earlier ones for the same property, so
 * whichever of Template or TemplateView runs last decides the stored template.
 */
using Kendo.Mvc.Infrastructure;
using Microsoft.AspNetCore.Html;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Kendo.Mvc.UI.Fluent
{
    public class ButtonGroupItemBadgeBuilder
    {
        public ButtonGroupItemBadgeBuilder(ButtonGroupItemBadge container)
        {
            Container = container;
        }

        /// <summary>
        /// The setter is private, so derived builders can read and modify the badge but cannot
        /// replace it with another instance.
        /// </summary>
        protected ButtonGroupItemBadge Container { get; private set; }

        /// <summary>
        /// Nullable: passing null stores null, replacing any color set by an earlier call.
        /// </summary>
        public ButtonGroupItemBadgeBuilder ThemeColor(BadgeColor? value)
        {
            Container.ThemeColor = value;
            return this;
        }

        public ButtonGroupItemBadgeBuilder CutoutBorder(bool value)
        {
            Container.CutoutBorder = value;
            return this;
        }

        /// <summary>
        /// Shorthand that has the same effect as CutoutBorder(true).
        /// </summary>
        public ButtonGroupItemBadgeBuilder CutoutBorder()
        {
            Container.CutoutBorder = true;
            return this;
        }

        public ButtonGroupItemBadgeBuilder Encoded(bool value)
        {
            Container.Encoded = value;
            return this;
        }

        public ButtonGroupItemBadgeBuilder Icon(string value)
        {
            Container.Icon = value;
            return this;
        }

        public ButtonGroupItemBadgeBuilder Icon(System.Action<ButtonGroupItemBadgeIconSettingsBuilder> configurator)
        {
            // The configurator runs at once with a builder over Container.IconSettings, before
            // this method returns; a null configurator throws NullReferenceException when invoked.
            configurator(new ButtonGroupItemBadgeIconSettingsBuilder(Container.IconSettings));
            return this;
        }

        /// <summary>
        /// Stored as given; no bound or sign check happens here.
        /// </summary>
        public ButtonGroupItemBadgeBuilder Max(double value)
        {
            Container.Max = value;
            return this;
        }

        public ButtonGroupItemBadgeBuilder Position(BadgePosition value)
        {
            Container.Position = value;
            return this;
        }

        public ButtonGroupItemBadgeBuilder Rounded(Rounded value)
        {
            Container.Rounded = value;
            return this;
        }

        public ButtonGroupItemBadgeBuilder Size(BadgeSize? value)
        {
            Container.Size = value;
            return this;
        }

        public ButtonGroupItemBadgeBuilder Text(string value)
        {
            Container.Text = value;
            return this;
        }

        public ButtonGroupItemBadgeBuilder Template(string value)
        {
            Container.Template = value;
            return this;
        }

        /// <summary>
        /// Kept separately from Template; setting one here does not clear the other.
        /// </summary>
        public ButtonGroupItemBadgeBuilder TemplateId(string templateId)
        {
            Container.TemplateId = templateId;
            return this;
        }

        /// <summary>
        /// Writes the same Template property as Template(string), after converting the HTML content
        /// to a string.
        /// </summary>
        public ButtonGroupItemBadgeBuilder TemplateView(IHtmlContent value)
        {
            Container.Template = value.ToHtmlString();
            return this;
        }

        public ButtonGroupItemBadgeBuilder TemplateHandler(string value)
        {
            Container.TemplateHandler = value;
            return this;
        }

        public ButtonGroupItemBadgeBuilder Visible(bool value)
        {
            Container.Visible = value;
            return this;
        }

        public ButtonGroupItemBadgeBuilder Align(BadgeAlign value)
        {
            Container.Align = value;
            return this;
        }

        /// <summary>
        /// Nullable like ThemeColor and Size, so null can be stored to leave the fill unset.
        /// </summary>
        public ButtonGroupItemBadgeBuilder Fill(BadgeFill? value)
        {
            Container.Fill = value;
            return this;
        }
    }
}
