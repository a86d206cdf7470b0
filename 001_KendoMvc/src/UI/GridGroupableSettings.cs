using System.Collections.Generic;
using System.Linq;

namespace Kendo.Mvc.UI
{
    public class GridGroupableSettings : JsonObject
    {
        /// <summary>
        /// Visible defaults to true, but Serialize never writes Visible or Groups.
        /// </summary>
        public GridGroupableSettings()
        {
            Groups = new List<GroupDescriptor>();
            Visible = true;
            Messages = new GroupableMessages();
            Sort = new GridGroupableSortSettings();
        }

        /// <summary>
        /// Gets or sets a value indicating if grouping is enabled.
        /// Default value is <c>false</c>.
        /// </summary>
        public bool Enabled
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets whether the groupable toolbar is visible.
        /// </summary>
        public bool Visible
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets whether the group footer is visible.
        /// </summary>
        public bool ShowFooter
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets whether the header will be sticky while scrolling.
        /// </summary>
        public bool StickyHeaders
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets whether the footer will be sticky while scrolling.
        /// </summary>
        public bool StickyFooters
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the group descriptors.
        /// </summary>
        public IList<GroupDescriptor> Groups
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets an object which defines the messages for the groupable.
        /// </summary>
        public GroupableMessages Messages
        {
            get;
            private set;
        }

        /// <summary>
        /// Defines the options for sorting the groups in the grid.
        /// </summary>
        public GridGroupableSortSettings Sort
        {
            get;
            set;
        }

        protected override void Serialize(IDictionary<string, object> json)
        {
            var messages = this.Messages.ToJson();
            if (messages.Keys.Any())
            {
                json["messages"] = messages;
            }

            // These flags are written only when true, because false is the default.
            if (this.ShowFooter)
            {
                json["showFooter"] = this.ShowFooter;
            }

            if (this.StickyHeaders)
            {
                json["stickyHeaders"] = this.StickyHeaders;
            }

            if (this.StickyFooters)
            {
                json["stickyFooters"] = this.StickyFooters;
            }

            // Sort is settable and is read without a null check, so it must not be null when
            // serializing.
            var sort = Sort.ToJson();
            if (sort.Any())
            {
                json["sort"] = sort;
            }

            // Unlike the other flags, enabled is always written, even when false.
            json["enabled"] = Enabled;
        }

        /// <summary>
        /// Only these four flags count. A grid that changes only Visible, Messages, Sort or Groups
        /// returns false here.
        /// </summary>
        public bool ShouldSerialize()
        {
            return Enabled || ShowFooter || StickyHeaders || StickyFooters;
        }
    }
}
