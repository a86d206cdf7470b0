/*
 * Fluent builder that writes each setting of one connection-editing tool button straight into the
 * DiagramConnectionEditableSettingsToolButton object given to its constructor. Every method
 * assigns one property and returns the same builder instance, so calls chain, and a repeated call
 * for the same setting overwrites the earlier value.
 * DiagramConnectionEditableSettingsToolButtonFactory.Add creates such an object, appends it to its
 * list and wraps it in this builder. Changes made here therefore show up in that list.
 */
using System;
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    public class DiagramConnectionEditableSettingsToolButtonBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        /// <summary>
        /// Target of every setter. It is the caller's object, not one made here, so the builder
        /// keeps no state of its own.
        /// </summary>
        private readonly DiagramConnectionEditableSettingsToolButton container;

        public DiagramConnectionEditableSettingsToolButtonBuilder(DiagramConnectionEditableSettingsToolButton settings)
        {
            container = settings;
        }

        /// <summary>
        /// Converts the object with the ToDictionary extension and hands the result to the
        /// dictionary overload, so both overloads end in the same assignment.
        /// </summary>
        public DiagramConnectionEditableSettingsToolButtonBuilder<TShapeModel, TConnectionModel> HtmlAttributes(object value)
        {
            return HtmlAttributes(value.ToDictionary());
        }

        /// <summary>
        /// Replaces any attributes set earlier rather than merging with them.
        /// </summary>
        public DiagramConnectionEditableSettingsToolButtonBuilder<TShapeModel, TConnectionModel> HtmlAttributes(IDictionary<string, object> value)
        {
            container.HtmlAttributes = value;

            return this;
        }

        /// <summary>
        /// This overload and the string overload below write different members of the same Click
        /// object: this one stores a delegate, the other a handler name.
        /// </summary>
        public DiagramConnectionEditableSettingsToolButtonBuilder<TShapeModel, TConnectionModel> Click(Func<object, object> handler)
        {
            container.Click.TemplateDelegate = handler;

            return this;
        }

        public DiagramConnectionEditableSettingsToolButtonBuilder<TShapeModel, TConnectionModel> Click(string handler)
        {
            container.Click.HandlerName = handler;

            return this;
        }

        /// <summary>
        /// Enable takes a bool while ShowIcon and ShowText take strings. Each value is stored as
        /// given, with no check here.
        /// </summary>
        public DiagramConnectionEditableSettingsToolButtonBuilder<TShapeModel, TConnectionModel> Enable(bool value)
        {
            container.Enable = value;

            return this;
        }

        public DiagramConnectionEditableSettingsToolButtonBuilder<TShapeModel, TConnectionModel> Group(string value)
        {
            container.Group = value;

            return this;
        }

        public DiagramConnectionEditableSettingsToolButtonBuilder<TShapeModel, TConnectionModel> Icon(string value)
        {
            container.Icon = value;

            return this;
        }

        public DiagramConnectionEditableSettingsToolButtonBuilder<TShapeModel, TConnectionModel> Id(string value)
        {
            container.Id = value;

            return this;
        }

        public DiagramConnectionEditableSettingsToolButtonBuilder<TShapeModel, TConnectionModel> ImageUrl(string value)
        {
            container.ImageUrl = value;

            return this;
        }

        public DiagramConnectionEditableSettingsToolButtonBuilder<TShapeModel, TConnectionModel> Selected(bool value)
        {
            container.Selected = value;

            return this;
        }

        public DiagramConnectionEditableSettingsToolButtonBuilder<TShapeModel, TConnectionModel> ShowIcon(string value)
        {
            container.ShowIcon = value;

            return this;
        }

        public DiagramConnectionEditableSettingsToolButtonBuilder<TShapeModel, TConnectionModel> ShowText(string value)
        {
            container.ShowText = value;

            return this;
        }

        public DiagramConnectionEditableSettingsToolButtonBuilder<TShapeModel, TConnectionModel> SpriteCssClass(string value)
        {
            container.SpriteCssClass = value;

            return this;
        }

        /// <summary>
        /// Toggle follows the same split as Click: a delegate here, a handler name in the next
        /// overload.
        /// </summary>
        public DiagramConnectionEditableSettingsToolButtonBuilder<TShapeModel, TConnectionModel> Toggle(Func<object, object> handler)
        {
            container.Toggle.TemplateDelegate = handler;

            return this;
        }

        public DiagramConnectionEditableSettingsToolButtonBuilder<TShapeModel, TConnectionModel> Toggle(string handler)
        {
            container.Toggle.HandlerName = handler;

            return this;
        }

        /// <summary>
        /// Togglable is a plain flag, separate from the Toggle handler set above.
        /// </summary>
        public DiagramConnectionEditableSettingsToolButtonBuilder<TShapeModel, TConnectionModel> Togglable(bool value)
        {
            container.Togglable = value;

            return this;
        }

        public DiagramConnectionEditableSettingsToolButtonBuilder<TShapeModel, TConnectionModel> Text(string value)
        {
            container.Text = value;

            return this;
        }

        public DiagramConnectionEditableSettingsToolButtonBuilder<TShapeModel, TConnectionModel> Url(string value)
        {
            container.Url = value;

            return this;
        }
    }
}
