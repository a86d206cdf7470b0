/*
 * Configures an ActionSheet component through chained calls. Each method writes one setting onto
 * the component held in the container field and returns the same builder, so calls can be strung
 * together and a later call to the same setter replaces the earlier value. Collection and nested
 * settings are handed to short-lived factories or sub-builders that wrap the component's own list
 * or settings object, so anything they change lands directly on the component. Animation and event
 * settings go through the base class's Component property instead of the field.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using Microsoft.AspNetCore.Html;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;

    /// <summary>
    /// Defines the fluent interface for configuring the <see cref="ActionSheet" />.
    /// </summary>
    public class ActionSheetBuilder : WidgetBuilderBase<ActionSheet, ActionSheetBuilder>
    {
        /// <summary>
        /// Same component instance that is passed to the base constructor; every setter below
        /// writes to it.
        /// </summary>
        private readonly ActionSheet container;

        /// <summary>
        /// Initializes a new instance of the <see cref="ActionSheetBuilder" /> class.
        /// </summary>
        /// <param name="component">The widget component.</param>
        public ActionSheetBuilder(ActionSheet component)
            : base(component)
        {
            container = component;
        }

        /// <summary>
        /// The factory wraps the component's ActionButtons list itself, so each Add inside the
        /// configurator appends a button; calling this method twice adds to the existing buttons
        /// rather than replacing them.
        /// </summary>
        public ActionSheetBuilder ActionButtons(Action<ActionSheetActionButtonFactory> configurator)
        {
            configurator(new ActionSheetActionButtonFactory(container.ActionButtons));
            return this;
        }

        public ActionSheetBuilder Adaptive(bool value)
        {
            container.Adaptive = value;
            return this;
        }

        public ActionSheetBuilder CloseButton(bool value)
        {
            container.CloseButton = value;
            return this;
        }

        public ActionSheetBuilder CloseOnClick(bool value)
        {
            container.CloseOnClick = value;
            return this;
        }

        public ActionSheetBuilder ContentTemplate(string value)
        {
            container.ContentTemplate = value;
            return this;
        }

        public ActionSheetBuilder ContentTemplateId(string value)
        {
            container.ContentTemplateId = value;
            return this;
        }

        /// <summary>
        /// Renders the content to a string at call time and stores it in ContentTemplate, the same
        /// property the string overload sets, so whichever of the two is called last wins.
        /// </summary>
        public ActionSheetBuilder ContentTemplateView(IHtmlContent value)
        {
            container.ContentTemplate = value.ToHtmlString();
            return this;
        }

        public ActionSheetBuilder ContentTemplateHandler(string value)
        {
            container.ContentTemplateHandler = value;
            return this;
        }

        /// <summary>
        /// Applies custom template to content.
        /// </summary>
        public ActionSheetBuilder ContentTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            // Stores the rendered template text in ContentTemplateHandler, the property that the
            // string-based ContentTemplateHandler also sets, so the last call wins.
            container.ContentTemplateHandler = template.ToHtmlString();
            return this;
        }

        public ActionSheetBuilder FooterTemplate(string value)
        {
            container.FooterTemplate = value;
            return this;
        }

        public ActionSheetBuilder FooterTemplateId(string value)
        {
            container.FooterTemplateId = value;
            return this;
        }

        public ActionSheetBuilder FooterTemplateView(IHtmlContent value)
        {
            // Like ContentTemplateView, this converts the content to a string immediately and
            // overwrites FooterTemplate.
            container.FooterTemplate = value.ToHtmlString();
            return this;
        }

        public ActionSheetBuilder FooterTemplateHandler(string value)
        {
            container.FooterTemplateHandler = value;
            return this;
        }

        /// <summary>
        /// Applies custom template to footer.
        /// </summary>
        public ActionSheetBuilder FooterTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            container.FooterTemplateHandler = template.ToHtmlString();
            return this;
        }

        public ActionSheetBuilder Fullscreen(bool value)
        {
            container.Fullscreen = value;
            return this;
        }

        public ActionSheetBuilder Items(Action<ActionSheetItemFactory> configurator)
        {
            // As with ActionButtons, the item factory wraps the component's Items collection, so
            // repeated calls keep appending items.
            configurator(new ActionSheetItemFactory(container.Items));
            return this;
        }

        public ActionSheetBuilder StartButton(Action<ActionSheetStartButtonSettingsBuilder> configurator)
        {
            configurator(new ActionSheetStartButtonSettingsBuilder(container.StartButton));
            return this;
        }

        public ActionSheetBuilder Subtitle(string value)
        {
            container.Subtitle = value;
            return this;
        }

        public ActionSheetBuilder Title(string value)
        {
            container.Title = value;
            return this;
        }

        public ActionSheetBuilder ActionButtonsAlignment(ActionButtonsAlignment value)
        {
            container.ActionButtonsAlignment = value;
            return this;
        }

        public ActionSheetBuilder ActionButtonsOrientation(ActionButtonsOrientation value)
        {
            container.ActionButtonsOrientation = value;
            return this;
        }

        /// <summary>
        /// Sets whether to enable or disable animation.
        /// </summary>
        /// <param name="value">If set to false the animation will be disabled, if set to true the animation will be using its default settings.</param>
        public ActionSheetBuilder Animation(bool value)
        {
            // Changes only the Enabled flag and leaves any other animation settings that are
            // already configured in place.
            Component.Animation.Enabled = value;
            return this;
        }

        /// <summary>
        /// Configures the animation.
        /// </summary>
        /// <param name="configurator">The configurator.</param>
        public ActionSheetBuilder Animation(Action<PopupAnimationBuilder> configurator)
        {
            // The builder wraps the component's existing animation object, so settings from an
            // earlier Animation(bool) call remain unless this configurator overwrites them.
            configurator(new PopupAnimationBuilder(Component.Animation));
            return this;
        }

        /// <summary>
        /// Configures the events.
        /// </summary>
        /// <param name="configurator">The configurator.</param>
        public ActionSheetBuilder Events(Action<ActionSheetEventBuilder> configurator)
        {
            // The event builder calls Handler with the client event name, such as "open", and the
            // given handler name, and writes into the component's Events dictionary.
            configurator(new ActionSheetEventBuilder(Component.Events));
            return this;
        }
    }
}
