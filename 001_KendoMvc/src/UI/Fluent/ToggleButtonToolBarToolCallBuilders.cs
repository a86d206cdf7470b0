/*
 * Fluent builders for toolbar items, toolbar menu buttons, toggle-button badges, toolbar overflow
 * and a tool-call widget. Each builder is given a settings object in its constructor, writes each
 * call's argument into one property of that object and returns itself, so calls can be chained.
 * The factories create a new item, append it to a list owned by the caller, and return a builder
 * over that item. Methods that take a configurator run it at once with a child builder over a
 * nested settings object, then return the parent builder. There is no separate build step, and a
 * repeated call overwrites the earlier value.
 */
#region Kendo.Mvc.UI.Fluent.ToggleButtonBadgeSettingsBuilder.cs

namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Each method sets one badge property on the wrapped settings and returns the same builder. No
    /// value is validated or combined, so calling Size twice keeps only the second size.
    /// </summary>
    public class ToggleButtonBadgeSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// The caller's settings object. Every setter writes straight into it, so each change is in
        /// place as soon as the call returns.
        /// </summary>
        private readonly ToggleButtonBadgeSettings container;

        /// <summary>
        /// settings is not checked for null. A null argument only fails later, with a
        /// NullReferenceException on the first setter call.
        /// </summary>
        public ToggleButtonBadgeSettingsBuilder(ToggleButtonBadgeSettings settings)
        {
            container = settings;
        }

        public ToggleButtonBadgeSettingsBuilder Size(ComponentSize value)
        {
            container.Size = value;
            return this;
        }

        public ToggleButtonBadgeSettingsBuilder Align(BadgeAlign value)
        {
            container.Align = value;
            return this;
        }

        public ToggleButtonBadgeSettingsBuilder Position(BadgePosition value)
        {
            container.Position = value;
            return this;
        }

        public ToggleButtonBadgeSettingsBuilder Rounded(Rounded value)
        {
            container.Rounded = value;
            return this;
        }

        public ToggleButtonBadgeSettingsBuilder ThemeColor(BadgeColor value)
        {
            container.ThemeColor = value;
            return this;
        }

        public ToggleButtonBadgeSettingsBuilder Fill(BadgeFill value)
        {
            container.Fill = value;
            return this;
        }

        /// <summary>
        /// Text is stored as given. Encoded is a separate flag kept alongside it, and this builder
        /// does no encoding itself.
        /// </summary>
        public ToggleButtonBadgeSettingsBuilder Text(string value)
        {
            container.Text = value;
            return this;
        }

        public ToggleButtonBadgeSettingsBuilder Visible(bool value)
        {
            container.Visible = value;
            return this;
        }

        /// <summary>
        /// CutoutBorder and Visible are independent flags. Neither setter reads or changes the
        /// other.
        /// </summary>
        public ToggleButtonBadgeSettingsBuilder CutoutBorder(bool value)
        {
            container.CutoutBorder = value;
            return this;
        }

        public ToggleButtonBadgeSettingsBuilder Encoded(bool value)
        {
            container.Encoded = value;
            return this;
        }
    }
}
#endregion

#region Kendo.Mvc.UI.Fluent.ToolBarItemButtonIconSettingsBuilder.cs

namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Wraps the icon settings of a toolbar button with two setters, Name and Variant, which write
    /// to separate properties in any order.
    /// </summary>
    public class ToolBarItemButtonIconSettingsBuilder : IHideObjectMembers
    {
        private readonly ToolBarItemButtonIconSettings container;

        public ToolBarItemButtonIconSettingsBuilder(ToolBarItemButtonIconSettings settings)
        {
            container = settings;
        }

        public ToolBarItemButtonIconSettingsBuilder Name(string value)
        {
            container.Name = value;

            return this;
        }

        public ToolBarItemButtonIconSettingsBuilder Variant(IconVariant value)
        {
            container.Variant = value;

            return this;
        }
    }
}
#endregion

#region Kendo.Mvc.UI.Fluent.ToolBarItemFactory.cs

namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Turns each Add call into a new ToolBarItem appended to the caller's list. Items therefore
    /// keep the order of the calls.
    /// </summary>
    public class ToolBarItemFactory : IHideObjectMembers
    {
        /// <summary>
        /// The list is shared with its owner. This factory only appends to it and never removes,
        /// reorders or clears entries.
        /// </summary>
        private readonly List<ToolBarItem> container;

        public ToolBarItemFactory(List<ToolBarItem> container)
        {
            this.container = container;
        }

        /// <summary>
        /// The item joins the list before the builder is returned. An Add with no further
        /// configuration still leaves one item with default values. For example, two Add() calls
        /// grow an empty list to two entries, the first call's item at index 0.
        /// </summary>
        public virtual ToolBarItemBuilder Add()
        {
            var item = new ToolBarItem();
            container.Add(item);

            return new ToolBarItemBuilder(item);
        }
    }
}
#endregion

#region Kendo.Mvc.UI.Fluent.ToolBarItemIconSettingsBuilder.cs

namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Has the same two setters as the toolbar button icon builder, but targets
    /// ToolBarItemIconSettings, so the two builders cannot be swapped.
    /// </summary>
    public class ToolBarItemIconSettingsBuilder : IHideObjectMembers
    {
        private readonly ToolBarItemIconSettings container;

        public ToolBarItemIconSettingsBuilder(ToolBarItemIconSettings settings)
        {
            container = settings;
        }

        public ToolBarItemIconSettingsBuilder Name(string value)
        {
            container.Name = value;

            return this;
        }

        public ToolBarItemIconSettingsBuilder Variant(IconVariant value)
        {
            container.Variant = value;

            return this;
        }
    }
}
#endregion

#region Kendo.Mvc.UI.Fluent.ToolBarItemMenuButtonBuilder.cs

namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Configures one ToolBarItemMenuButton in place. Each call sets one property and returns this
    /// builder, so a menu button can be set up in a single chain.
    /// </summary>
    public class ToolBarItemMenuButtonBuilder : IHideObjectMembers
    {
        private readonly ToolBarItemMenuButton container;

        public ToolBarItemMenuButtonBuilder(ToolBarItemMenuButton settings)
        {
            container = settings;
        }

        /// <summary>
        /// Converts the anonymous object to a dictionary with the ToDictionary extension, then
        /// hands it to the dictionary overload. Both overloads end in the same assignment.
        /// </summary>
        public ToolBarItemMenuButtonBuilder HtmlAttributes(object value)
        {
            return HtmlAttributes(value.ToDictionary());
        }

        /// <summary>
        /// Replaces the whole attribute set rather than merging. HtmlAttributes(new { a = 1 })
        /// followed by HtmlAttributes(new { b = 2 }) leaves only b.
        /// </summary>
        public ToolBarItemMenuButtonBuilder HtmlAttributes(IDictionary<string, object> value)
        {
            container.HtmlAttributes = value;
            return this;
        }

        public ToolBarItemMenuButtonBuilder Enable(bool value)
        {
            container.Enable = value;

            return this;
        }

        public ToolBarItemMenuButtonBuilder Hidden(bool value)
        {
            container.Hidden = value;

            return this;
        }

        /// <summary>
        /// Sets the Icon string. The configurator overload below edits IconSettings instead, so
        /// both can be set, and nothing here decides which one takes effect.
        /// </summary>
        public ToolBarItemMenuButtonBuilder Icon(string icon)
        {
            container.Icon = icon;

            return this;
        }

        /// <summary>
        /// The configurator runs once, immediately, against container.IconSettings. A null
        /// configurator throws when it is invoked.
        /// </summary>
        public ToolBarItemMenuButtonBuilder Icon(Action<ToolBarItemMenuButtonIconSettingsBuilder> configurator)
        {
            configurator(new ToolBarItemMenuButtonIconSettingsBuilder(container.IconSettings));

            return this;
        }

        public ToolBarItemMenuButtonBuilder Id(string value)
        {
            container.Id = value;
            return this;
        }

        /// <summary>
        /// ImageUrl, SpriteCssClass and Icon are separate properties. This builder does not make
        /// them exclusive.
        /// </summary>
        public ToolBarItemMenuButtonBuilder ImageUrl(string value)
        {
            container.ImageUrl = value;
            return this;
        }

        public ToolBarItemMenuButtonBuilder SpriteCssClass(string value)
        {
            container.SpriteCssClass = value;
            return this;
        }

        public ToolBarItemMenuButtonBuilder Text(string value)
        {
            container.Text = value;

            return this;
        }

        /// <summary>
        /// Url is stored as given, with no format check.
        /// </summary>
        public ToolBarItemMenuButtonBuilder Url(string value)
        {
            container.Url = value;

            return this;
        }
    }
}
#endregion

#region Kendo.Mvc.UI.Fluent.ToolBarItemMenuButtonFactory.cs

namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Works the same way as ToolBarItemFactory, but for menu buttons. Each Add appends a default
    /// ToolBarItemMenuButton to the shared list and returns its builder.
    /// </summary>
    public class ToolBarItemMenuButtonFactory : IHideObjectMembers
    {
        private readonly List<ToolBarItemMenuButton> container;

        public ToolBarItemMenuButtonFactory(List<ToolBarItemMenuButton> container)
        {
            this.container = container;
        }

        /// <summary>
        /// Appends before returning, so the list order follows the order of the Add calls, whatever
        /// later configuration is done on each builder.
        /// </summary>
        public virtual ToolBarItemMenuButtonBuilder Add()
        {
            var item = new ToolBarItemMenuButton();
            container.Add(item);

            return new ToolBarItemMenuButtonBuilder(item);
        }
    }
}
#endregion

#region Kendo.Mvc.UI.Fluent.ToolBarItemMenuButtonIconSettingsBuilder.cs

namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Name and Variant for a menu button's icon settings. These are the settings reached through
    /// ToolBarItemMenuButtonBuilder.Icon(configurator).
    /// </summary>
    public class ToolBarItemMenuButtonIconSettingsBuilder : IHideObjectMembers
    {
        private readonly ToolBarItemMenuButtonIconSettings container;

        public ToolBarItemMenuButtonIconSettingsBuilder(ToolBarItemMenuButtonIconSettings settings)
        {
            container = settings;
        }

        public ToolBarItemMenuButtonIconSettingsBuilder Name(string value)
        {
            container.Name = value;

            return this;
        }

        public ToolBarItemMenuButtonIconSettingsBuilder Variant(IconVariant value)
        {
            container.Variant = value;

            return this;
        }
    }
}
#endregion

#region Kendo.Mvc.UI.Fluent.ToolBarOverflowSettingsBuilder.cs

namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Wraps the toolbar overflow settings: a mode, the scroll-button type and position, and the
    /// scroll distance.
    /// </summary>
    public class ToolBarOverflowSettingsBuilder : IHideObjectMembers
    {
        private readonly ToolBarOverflowSettings container;

        public ToolBarOverflowSettingsBuilder(ToolBarOverflowSettings settings)
        {
            container = settings;
        }

        public ToolBarOverflowSettingsBuilder Mode(ToolBarOverflowMode value)
        {
            container.Mode = value;

            return this;
        }

        public ToolBarOverflowSettingsBuilder ScrollButtons(ScrollButtonsType value)
        {
            container.ScrollButtons = value;
            return this;
        }

        public ToolBarOverflowSettingsBuilder ScrollButtonsPosition(ScrollButtonsPositionType value)
        {
            container.ScrollButtonsPosition = value;
            return this;
        }

        /// <summary>
        /// ScrollDistance is stored without a range check. Zero or negative values pass through
        /// unchanged.
        /// </summary>
        public ToolBarOverflowSettingsBuilder ScrollDistance(double value)
        {
            container.ScrollDistance = value;

            return this;
        }
    }
}
#endregion

#region Kendo.Mvc.UI.Fluent.ToolCallBuilder.cs

namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;

    /// <summary>
    /// Hands the component to WidgetBuilderBase and also keeps its own typed reference to it, which
    /// the setters below write through.
    /// </summary>
    public class ToolCallBuilder : WidgetBuilderBase<ToolCall, ToolCallBuilder>
    {
        /// <summary>
        /// The same instance given to the base constructor. Events reads Component from the base
        /// class instead of this field.
        /// </summary>
        private readonly ToolCall container;

        public ToolCallBuilder(ToolCall component)
            : base(component)
        {
            container = component;
        }

        public ToolCallBuilder SvgIcon(string svgIcon)
        {
            container.SvgIcon = svgIcon;

            return this;
        }

        /// <summary>
        /// Runs the configurator at once over container.SvgIconSettings. The string overload above
        /// sets SvgIcon separately, and both can be set.
        /// </summary>
        public ToolCallBuilder SvgIcon(Action<ToolCallSvgIconSettingsBuilder> configurator)
        {
            configurator(new ToolCallSvgIconSettingsBuilder(container.SvgIconSettings));

            return this;
        }

        public ToolCallBuilder Label(string value)
        {
            container.Label = value;

            return this;
        }

        public ToolCallBuilder SecondaryLabel(string value)
        {
            container.SecondaryLabel = value;

            return this;
        }

        public ToolCallBuilder Expandable(bool value)
        {
            container.Expandable = value;

            return this;
        }

        public ToolCallBuilder Expanded(bool value)
        {
            container.Expanded = value;

            return this;
        }

        /// <summary>
        /// Parameters and Result are kept as plain objects. No serialization or type check happens
        /// in this builder.
        /// </summary>
        public ToolCallBuilder Parameters(object value)
        {
            container.Parameters = value;

            return this;
        }

        public ToolCallBuilder Result(object value)
        {
            container.Result = value;

            return this;
        }

        public ToolCallBuilder ApprovalText(string value)
        {
            container.ApprovalText = value;

            return this;
        }

        public ToolCallBuilder ErrorText(string value)
        {
            container.ErrorText = value;

            return this;
        }

        /// <summary>
        /// The Status overloads follow the same split as SvgIcon: the string goes to StatusSVGIcon,
        /// and the configurator edits StatusSVGIconSettings.
        /// </summary>
        public ToolCallBuilder StatusSVGIcon(string statusSVGIcon)
        {
            container.StatusSVGIcon = statusSVGIcon;

            return this;
        }

        public ToolCallBuilder StatusSVGIcon(Action<ToolCallStatusSVGIconSettingsBuilder> configurator)
        {
            configurator(new ToolCallStatusSVGIconSettingsBuilder(container.StatusSVGIconSettings));

            return this;
        }

        /// <summary>
        /// Writes the same property as ParametersTemplate. Whichever of the two is called last
        /// wins.
        /// </summary>
        public ToolCallBuilder ParametersTemplateHandler(string value)
        {
            container.ParametersTemplateHandler = value;

            return this;
        }

        /// <summary>
        /// The template is rendered to a string with ToHtmlString at call time and stored as the
        /// handler. Because a string is stored, later changes to the template builder are not
        /// reflected. For example, ParametersTemplateHandler("h") followed by ParametersTemplate(t)
        /// leaves t's rendered HTML.
        /// </summary>
        public ToolCallBuilder ParametersTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            container.ParametersTemplateHandler = template.ToHtmlString();

            return this;
        }

        /// <summary>
        /// ApprovalTemplateHandler and ApprovalTemplate share one property, with last-call-wins as
        /// for parameters.
        /// </summary>
        public ToolCallBuilder ApprovalTemplateHandler(string value)
        {
            container.ApprovalTemplateHandler = value;

            return this;
        }

        public ToolCallBuilder ApprovalTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            container.ApprovalTemplateHandler = template.ToHtmlString();

            return this;
        }

        /// <summary>
        /// ResultTemplateHandler and ResultTemplate overwrite each other's value in the same way.
        /// </summary>
        public ToolCallBuilder ResultTemplateHandler(string value)
        {
            container.ResultTemplateHandler = value;

            return this;
        }

        public ToolCallBuilder ResultTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            container.ResultTemplateHandler = template.ToHtmlString();

            return this;
        }

        /// <summary>
        /// ErrorTemplateHandler and ErrorTemplate share ErrorTemplateHandler, and the later call
        /// replaces the earlier one.
        /// </summary>
        public ToolCallBuilder ErrorTemplateHandler(string value)
        {
            container.ErrorTemplateHandler = value;

            return this;
        }

        public ToolCallBuilder ErrorTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            container.ErrorTemplateHandler = template.ToHtmlString();

            return this;
        }

        /// <summary>
        /// Runs the configurator at once over container.Messages. Calling it again edits the same
        /// messages object rather than starting fresh.
        /// </summary>
        public ToolCallBuilder Messages(Action<ToolCallMessagesSettingsBuilder> configurator)
        {
            configurator(new ToolCallMessagesSettingsBuilder(container.Messages));

            return this;
        }

        /// <summary>
        /// Stores the ToolCallState as given. No transition between states is checked here.
        /// </summary>
        public ToolCallBuilder State(ToolCallState value)
        {
            container.State = value;

            return this;
        }

        /// <summary>
        /// Passes the base Component's Events dictionary to the event builder, so handlers
        /// registered there are stored on the component.
        /// </summary>
        public ToolCallBuilder Events(Action<ToolCallEventBuilder> configurator) {
            configurator(new ToolCallEventBuilder(Component.Events));

            return this;
        }
    }
}
#endregion

#region Kendo.Mvc.UI.Fluent.ToolCallEventBuilder.cs

namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Each method registers the handler string under a fixed client event name, through the base
    /// EventBuilder.Handler.
    /// </summary>
    public class ToolCallEventBuilder : EventBuilder
    {
        public ToolCallEventBuilder(IDictionary<string, object> events)
            : base(events)
        {
        }

        /// <summary>
        /// Registers under the key "expandedChange". The handler text is passed on as given.
        /// </summary>
        public ToolCallEventBuilder ExpandedChange(string handler)
        {
            Handler("expandedChange", handler);

            return this;
        }

        /// <summary>
        /// Registers under the key "action". Calling it again passes a new handler for the same key
        /// to Handler.
        /// </summary>
        public ToolCallEventBuilder Action(string handler)
        {
            Handler("action", handler);

            return this;
        }
    }
}
#endregion

#region Kendo.Mvc.UI.Fluent.ToolCallMessagesSettingsBuilder.cs

namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Edits the tool-call message texts in place. States opens a nested builder, and the other
    /// methods each set one label.
    /// </summary>
    public class ToolCallMessagesSettingsBuilder : IHideObjectMembers
    {
        private readonly ToolCallMessagesSettings container;

        public ToolCallMessagesSettingsBuilder(ToolCallMessagesSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Runs the configurator at once over container.States. Repeated calls edit the same states
        /// object.
        /// </summary>
        public ToolCallMessagesSettingsBuilder States(Action<ToolCallMessagesStatesSettingsBuilder> configurator)
        {
            configurator(new ToolCallMessagesStatesSettingsBuilder(container.States));

            return this;
        }

        public ToolCallMessagesSettingsBuilder Approve(string value)
        {
            container.Approve = value;

            return this;
        }

        public ToolCallMessagesSettingsBuilder Reject(string value)
        {
            container.Reject = value;

            return this;
        }

        public ToolCallMessagesSettingsBuilder ParametersLabel(string value)
        {
            container.ParametersLabel = value;

            return this;
        }

        public ToolCallMessagesSettingsBuilder ResultLabel(string value)
        {
            container.ResultLabel = value;

            return this;
        }
    }
}
#endregion

#region Kendo.Mvc.UI.Fluent.ToolCallMessagesStatesSettingsBuilder.cs

namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Holds one message text for each of four named states: Active, Completed, AwaitingApproval
    /// and Error. Each setter writes only its own property.
    /// </summary>
    public class ToolCallMessagesStatesSettingsBuilder : IHideObjectMembers
    {
        private readonly ToolCallMessagesStatesSettings container;

        public ToolCallMessagesStatesSettingsBuilder(ToolCallMessagesStatesSettings settings)
        {
            container = settings;
        }

        public ToolCallMessagesStatesSettingsBuilder Active(string value)
        {
            container.Active = value;

            return this;
        }

        public ToolCallMessagesStatesSettingsBuilder Completed(string value)
        {
            container.Completed = value;

            return this;
        }

        public ToolCallMessagesStatesSettingsBuilder AwaitingApproval(string value)
        {
            container.AwaitingApproval = value;

            return this;
        }

        public ToolCallMessagesStatesSettingsBuilder Error(string value)
        {
            container.Error = value;

            return this;
        }
    }
}
#endregion

#region Kendo.Mvc.UI.Fluent.ToolCallStatusSVGIconSettingsBuilder.cs

namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Name and Variant for the status icon settings reached through
    /// ToolCallBuilder.StatusSVGIcon(configurator).
    /// </summary>
    public class ToolCallStatusSVGIconSettingsBuilder : IHideObjectMembers
    {
        private readonly ToolCallStatusSVGIconSettings container;

        public ToolCallStatusSVGIconSettingsBuilder(ToolCallStatusSVGIconSettings settings)
        {
            container = settings;
        }

        public ToolCallStatusSVGIconSettingsBuilder Name(string value)
        {
            container.Name = value;

            return this;
        }

        public ToolCallStatusSVGIconSettingsBuilder Variant(IconVariant value)
        {
            container.Variant = value;

            return this;
        }
    }
}
#endregion

#region Kendo.Mvc.UI.Fluent.ToolCallSvgIconSettingsBuilder.cs

namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Name and Variant for the main icon settings reached through
    /// ToolCallBuilder.SvgIcon(configurator).
    /// </summary>
    public class ToolCallSvgIconSettingsBuilder : IHideObjectMembers
    {
        private readonly ToolCallSvgIconSettings container;

        public ToolCallSvgIconSettingsBuilder(ToolCallSvgIconSettings settings)
        {
            container = settings;
        }

        public ToolCallSvgIconSettingsBuilder Name(string value)
        {
            container.Name = value;

            return this;
        }

        public ToolCallSvgIconSettingsBuilder Variant(IconVariant value)
        {
            container.Variant = value;

            return this;
        }
    }
}
#endregion
