/*
 * Holds a toolbar item's icon name and optional variant, and writes them into a JSON dictionary,
 * adding each key only when its value is set.
 */
using System;
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class PDFViewerToolbarItemIconSettings: JsonObject
    {
        // Empty constructor
        public PDFViewerToolbarItemIconSettings()
        {
        }

        /// <summary>
        /// The icon name.
        /// </summary>
        public String Name
        {
            get;
            set;
        }

        /// <summary>
        /// The icon variant.
        /// </summary>
        public IconVariant? Variant
        {
            get;
            set;
        }
        protected override void Serialize(IDictionary<string, object> json)
        {
            // Name is written only when the HasValue extension accepts it.
            if (Name.HasValue())
            {
                json["name"] = Name;
            }
            if (Variant.HasValue)
            {
                // The variant is stored through its Serialize extension, not as the raw enum.
                json["variant"] = Variant.HasValue ? Variant.GetValueOrDefault().Serialize() : null;
            }

        }
    }}
