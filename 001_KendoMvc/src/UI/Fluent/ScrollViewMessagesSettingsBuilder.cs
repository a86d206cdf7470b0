/*
 * Sets the scroll view's message labels on the settings object given to the constructor, changing
 * that object in place. Each setter assigns its string unchanged and returns this, so the labels
 * can be set in one chain.
 */
using System;
using System.IO;

namespace Kendo.Mvc.UI.Fluent
{
    public class ScrollViewMessagesSettingsBuilder : IHideObjectMembers
    {
        private readonly ScrollViewMessagesSettings container;

        public ScrollViewMessagesSettingsBuilder(ScrollViewMessagesSettings settings)
        {
            container = settings;
        }

        public ScrollViewMessagesSettingsBuilder NextButtonLabel(string value)
        {
            container.NextButtonLabel = value;
            return this;
        }

        public ScrollViewMessagesSettingsBuilder PagerLabel(string value)
        {
            container.PagerLabel = value;
            return this;
        }

        public ScrollViewMessagesSettingsBuilder PreviousButtonLabel(string value)
        {
            container.PreviousButtonLabel = value;
            return this;
        }

        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
    }
}
