using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    using Kendo.Mvc.UI;

    /// <summary>
    /// Shared by the list-style pickers. Every method mutates Component and returns this as
    /// TDropDownBuilder, which is null unless the runtime builder derives from TDropDownBuilder.
    /// </summary>
    public class ListBuilderBase<TDropDown, TDropDownBuilder> : WidgetBuilderBase<TDropDown, TDropDownBuilder>, IHideObjectMembers
        where TDropDown : ListBase
        where TDropDownBuilder : WidgetBuilderBase<TDropDown, TDropDownBuilder>
    {
        public ListBuilderBase(TDropDown component) : base(component)
        {
        }

        /// <summary>   
        /// Controls the popup animation.
        /// </summary>
        /// <param name="enable">A boolean indicating whether to have animations.</param>
        public TDropDownBuilder Animation(bool enable)
        {
            // Only the Enabled flag changes; any other animation settings already on
            // Component.Animation stay.
            Component.Animation.Enabled = enable;

            return this as TDropDownBuilder;
        }

        /// <summary>
        /// Controls the popup animation.
        /// </summary>
        /// <param name="animationAction">The <see cref="PopupAnimationBuilder"/> action.</param>
        public TDropDownBuilder Animation(Action<PopupAnimationBuilder> animationAction)
        {
            // The action edits the same Component.Animation object as Animation(bool), so the two
            // can be combined.
            animationAction(new PopupAnimationBuilder(Component.Animation));

            return this as TDropDownBuilder;
        }

        /// <summary>
        /// Sets the data that will be displayed
        /// </summary>
        /// <param name="data">The list of data items.</param>
        public TDropDownBuilder BindTo(IEnumerable data)
        {
            // This sets local data on the same DataSource object that DataSource(Action)
            // configures.
            Component.DataSource.Data = data;
            return this as TDropDownBuilder;
        }

        /// <summary>
        /// Sets the data field that will be displayed
        /// </summary>
        /// <param name="field">The name of the data field.</param>
        public TDropDownBuilder DataTextField(string field)
        {
            Component.DataTextField = field;

            return this as TDropDownBuilder;
        }

        /// <summary>
        /// Sets the datasource information.
        /// </summary>
        /// <param name="configurator">The <see cref="ReadOnlyDataSourceBuilder"/> action.</param>
        public TDropDownBuilder DataSource(Action<ReadOnlyDataSourceBuilder> configurator)
        {
            // The data source builder receives the widget's view context and URL generator along
            // with its DataSource.
            configurator(new ReadOnlyDataSourceBuilder(Component.DataSource, Component.ViewContext, Component.UrlGenerator));

            return this as TDropDownBuilder;
        }

        /// <summary>
        /// Sets the identifier of the data source component.
        /// </summary>
        /// <param name="dataSourceId">The identifier of the data source component.</param>
        public TDropDownBuilder DataSource(string dataSourceId)
        {
            // Only DataSourceId changes here; the DataSource object is left untouched.
            Component.DataSourceId = dataSourceId;

            return this as TDropDownBuilder;
        }        

        /// <summary>
        /// Number of milliseconds to delay calling the dataBinding method after the last keystroke.
        /// </summary>
        /// <param name="delay">The delay in milliseconds after the user has stopped typing, that the data would be retrieved.</param>
        public TDropDownBuilder Delay(int delay)
        {
            // Stored as given, with no range check. For example, 300 waits 300 ms after the last
            // keystroke.
            Component.Delay = delay;
            return this as TDropDownBuilder;
        }

        /// <summary>
        /// Determines whether the widget will be enabled when it is created.
        /// </summary>
        /// <param name="value">A boolean value showing whether the widget will be enabled or not.</param>
        public TDropDownBuilder Enable(bool value)
        {
            Component.Enabled = value;
            return this as TDropDownBuilder;
        }

        /// <summary>
        /// Each template family has five setters over three properties. The string and View forms
        /// write X, the typed and Handler forms write XHandler, and Id writes XId. Within a shared
        /// property the last call wins.
        /// </summary>
        public TDropDownBuilder FixedGroupTemplate(string fixedGroupTemplate)
        {
            Component.FixedGroupTemplate = fixedGroupTemplate;
            return this as TDropDownBuilder;
        }

        public TDropDownBuilder FixedGroupTemplateId(string fixedGroupTemplateId)
        {
            Component.FixedGroupTemplateId = fixedGroupTemplateId;
            return this as TDropDownBuilder;
        }

        public TDropDownBuilder FixedGroupTemplateView(Microsoft.AspNetCore.Html.IHtmlContent fixedGroupTemplateView)
        {
            // The view is rendered to a string immediately, and a null view throws.
            Component.FixedGroupTemplate = fixedGroupTemplateView.ToHtmlString();
            return this as TDropDownBuilder;
        }

        public TDropDownBuilder FixedGroupTemplateHandler(string value)
        {
            Component.FixedGroupTemplateHandler = value;
            return this as TDropDownBuilder;
        }

        public TDropDownBuilder FixedGroupTemplate<TModel>(TemplateBuilder<TModel> template)
        {            
            // This shares FixedGroupTemplateHandler with FixedGroupTemplateHandler(string).
            Component.FixedGroupTemplateHandler = template.ToHtmlString();            
            return this as TDropDownBuilder;
        }

        public TDropDownBuilder GroupTemplate(string groupTemplate)
        {
            Component.GroupTemplate = groupTemplate;
            return this as TDropDownBuilder;
        }

        public TDropDownBuilder GroupTemplateId(string groupTemplateId)
        {
            Component.GroupTemplateId = groupTemplateId;
            return this as TDropDownBuilder;
        }

        public TDropDownBuilder GroupTemplateView(Microsoft.AspNetCore.Html.IHtmlContent groupTemplateView)
        {
            // This shares GroupTemplate with GroupTemplate(string).
            Component.GroupTemplate = groupTemplateView.ToHtmlString();
            return this as TDropDownBuilder;
        }

        public TDropDownBuilder GroupTemplateHandler(string value)
        {
            Component.GroupTemplateHandler = value;
            return this as TDropDownBuilder;
        }

        public TDropDownBuilder GroupTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            // This shares GroupTemplateHandler with GroupTemplateHandler(string).
            Component.GroupTemplateHandler = template.ToHtmlString();           
            return this as TDropDownBuilder;
        }

        /// <summary>
        /// Specify whether data source filtering is case insensitive or not.
        /// </summary>
        /// <param name="ignoreCase">Specify whether data source filtering is case insensitive or not.</param>
        public TDropDownBuilder IgnoreCase(bool ignoreCase)
        {
            Component.IgnoreCase = ignoreCase;
            return this as TDropDownBuilder;
        }

        /// <summary>
        /// Sets the height of the popup list in pixels.
        /// </summary>
        /// <param name="height">The number height of the list in pixels.</param>
        public TDropDownBuilder Height(int height)
        {
            // Stored as given, with no range check; for example, 200 means a 200-pixel list.
            Component.Height = height;
            return this as TDropDownBuilder;
        }

        public TDropDownBuilder HeaderTemplate(string headerTemplate)
        {
            Component.HeaderTemplate = headerTemplate;
            return this as TDropDownBuilder;
        }

        public TDropDownBuilder HeaderTemplateId(string headerTemplateId)
        {
            Component.HeaderTemplateId = headerTemplateId;
            return this as TDropDownBuilder;
        }

        public TDropDownBuilder HeaderTemplateView(Microsoft.AspNetCore.Html.IHtmlContent headerTemplateView)
        {
            // This shares HeaderTemplate with HeaderTemplate(string).
            Component.HeaderTemplate = headerTemplateView.ToHtmlString();
            return this as TDropDownBuilder;
        }

        public TDropDownBuilder HeaderTemplateHandler(string value)
        {
            Component.HeaderTemplateHandler = value;
            return this as TDropDownBuilder;
        }

        public TDropDownBuilder HeaderTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            // This shares HeaderTemplateHandler with HeaderTemplateHandler(string).
            Component.HeaderTemplateHandler = template.ToHtmlString();
            return this as TDropDownBuilder;
        }

        public TDropDownBuilder FooterTemplate(string footerTemplate)
        {
            Component.FooterTemplate = footerTemplate;
            return this as TDropDownBuilder;
        }

        public TDropDownBuilder FooterTemplateId(string footerTemplateId)
        {
            Component.FooterTemplateId = footerTemplateId;
            return this as TDropDownBuilder;
        }

        public TDropDownBuilder FooterTemplateView(Microsoft.AspNetCore.Html.IHtmlContent footerTemplateView)
        {
            // This shares FooterTemplate with FooterTemplate(string).
            Component.FooterTemplate = footerTemplateView.ToHtmlString();
            return this as TDropDownBuilder;
        }

        public TDropDownBuilder FooterTemplateHandler(string value)
        {
            Component.FooterTemplateHandler = value;
            return this as TDropDownBuilder;
        }

        public TDropDownBuilder FooterTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            // This shares FooterTemplateHandler with FooterTemplateHandler(string).
            Component.FooterTemplateHandler = template.ToHtmlString();
            return this as TDropDownBuilder;
        }

        public TDropDownBuilder NoDataTemplate(string noDataTemplate)
        {
            Component.NoDataTemplate = noDataTemplate;
            return this as TDropDownBuilder;
        }

        public TDropDownBuilder NoDataTemplateId(string noDataTemplateId)
        {
            Component.NoDataTemplateId = noDataTemplateId;
            return this as TDropDownBuilder;
        }

        public TDropDownBuilder NoDataTemplateView(Microsoft.AspNetCore.Html.IHtmlContent noDataTemplateView)
        {
            // This shares NoDataTemplate with NoDataTemplate(string).
            Component.NoDataTemplate = noDataTemplateView.ToHtmlString();
            return this as TDropDownBuilder;
        }

        public TDropDownBuilder NoDataTemplateHandler(string value)
        {
            Component.NoDataTemplateHandler = value;
            return this as TDropDownBuilder;
        }

        public TDropDownBuilder NoDataTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            // This shares NoDataTemplateHandler with NoDataTemplateHandler(string).
            Component.NoDataTemplateHandler = template.ToHtmlString();
            return this as TDropDownBuilder;
        }

        /// <summary>
        /// Configures the popup component of the widget.
        /// </summary>
        /// <param name="popupAction">The <see cref="PopupSettingsBuilder"/> action.</param>
        public TDropDownBuilder Popup(Action<PopupSettingsBuilder> popupAction)
        {
            // The action runs immediately against the component's PopupSettings.
            popupAction(new PopupSettingsBuilder(Component.PopupSettings));

            return this as TDropDownBuilder;
        }

        public TDropDownBuilder ValuePrimitive(bool valuePrimitive)
        {
            Component.ValuePrimitive = valuePrimitive;
            return this as TDropDownBuilder;
        }

        /// <summary>
        /// Configures the virtualization.
        /// </summary>
        /// <param name="enable">A boolean value showing whether the virtualization will be enabled or not.</param>
        public TDropDownBuilder Virtual(bool enable)
        {
            // Only the Enable flag changes; item height and mappers set earlier are kept.
            Component.VirtualSettings.Enable = enable;
            return this as TDropDownBuilder;
        }

        /// <summary>
        /// Configures the virtualization.
        /// </summary>
        /// <param name="virtualizationAction">The virtualization action.</param>
        public TDropDownBuilder Virtual(Action<VirtualSettingsBuilder> virtualizationAction)
        {
            // Every VirtualSettingsBuilder setter except Enable also turns virtualization on.
            virtualizationAction(new VirtualSettingsBuilder(Component.VirtualSettings));

            return this as TDropDownBuilder;
        }

        /// <summary>
        /// Configures the floating label.
        /// </summary>
        /// <param name="configurator">The <see cref="LabelSettingsBuilder"/>action.</param>
        public TDropDownBuilder Label(Action<LabelSettingsBuilder> configurator)
        {
            // The action runs immediately against Component.Label.
            configurator(new LabelSettingsBuilder(Component.Label));

            return this as TDropDownBuilder;
        }

        /// <summary>
        /// Configures the adaptive mode of the widget.
        /// </summary>
        /// <param name="value">The adaptive mode.</param>
        public TDropDownBuilder AdaptiveMode(AdaptiveMode value)
        {
            Component.AdaptiveMode = value;
            return this as TDropDownBuilder;
        }

        /// <summary>
        /// Sets the title of the popup when it is opened as modal view.
        /// </summary>
        /// <param name="value">Sets the title of the popup when it is opened as modal view.</param>
        public TDropDownBuilder AdaptiveTitle(string value)
        {
            Component.AdaptiveTitle = value;
            return this as TDropDownBuilder;
        }

        /// <summary>
        /// Sets the subtitle of the popup when it is opened as modal view.
        /// </summary>
        /// <param name="value">Sets the subtitle of the popup when it is opened as modal view.</param>
        public TDropDownBuilder AdaptiveSubtitle(string value)
        {
            Component.AdaptiveSubtitle = value;
            return this as TDropDownBuilder;
        }
    }
}
