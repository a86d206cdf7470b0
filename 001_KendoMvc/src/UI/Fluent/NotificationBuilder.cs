/*
 * Fluent builder for a notification component. Each method copies its argument onto one property
 * of the component held by the base class and returns the same builder for chaining. Stacking
 * takes a ready settings value instead of a nested-builder delegate. Width and Height accept
 * object, so numbers and strings alike pass through unchecked.
 */
using System;
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent builder for a Notification; each call overwrites the value an earlier call set.
    /// </summary>
    public class NotificationBuilder : WidgetBuilderBase<Notification, NotificationBuilder>, IHideObjectMembers
    {
        public NotificationBuilder(Notification component)
            : base(component)
        {
        }

        public NotificationBuilder Stacking(NotificationStackingSettings value)
        {
            Component.Stacking = value;
            return this;
        }

        public NotificationBuilder AutoHideAfter(int value)
        {
            // The timeout is a plain int stored without a range check, so zero or negative values
            // pass through. AllowHideAfter below works the same way.
            Component.AutoHideAfter = value;
            return this;
        }

        public NotificationBuilder AllowHideAfter(int value)
        {
            Component.AllowHideAfter = value;
            return this;
        }

        public NotificationBuilder Button(bool value)
        {
            Component.Button = value;
            return this;
        }

        public NotificationBuilder HideOnClick(bool value)
        {
            Component.HideOnClick = value;
            return this;
        }

        public NotificationBuilder AppendTo(string value)
        {
            Component.AppendTo = value;
            return this;
        }

        public NotificationBuilder Width(object value)
        {
            Component.Width = value;
            return this;
        }

        public NotificationBuilder Height(object value)
        {
            Component.Height = value;
            return this;
        }
    }
}
