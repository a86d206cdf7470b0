/*
 * Holds the texts for the toolbar pager: the first, previous, next and last buttons, the "of"
 * text, and the page and pages captions. Serialize adds each text to the JSON dictionary under its
 * camel-case key only when HasValue() accepts it. The toolbar settings nest the result under
 * "pager" only if at least one text was set.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Resources;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Kendo.Mvc.UI
{
    public class PDFViewerMessagesToolbarPagerSettings : JsonObject
    {
        public PDFViewerMessagesToolbarPagerSettings()
        {
        }

        public string First
        {
            get;
            set;
        }

        public string Previous
        {
            get;
            set;
        }

        public string Next
        {
            get;
            set;
        }

        public string Last
        {
            get;
            set;
        }

        public string Of
        {
            get;
            set;
        }

        public string Page
        {
            get;
            set;
        }

        public string Pages
        {
            get;
            set;
        }

        /// <summary>
        /// Setting only Page, for example, gives a dictionary with the single key "page", and the
        /// other six keys stay absent.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (First.HasValue())
            {
                json["first"] = First;
            }

            if (Previous.HasValue())
            {
                json["previous"] = Previous;
            }

            if (Next.HasValue())
            {
                json["next"] = Next;
            }

            if (Last.HasValue())
            {
                json["last"] = Last;
            }

            if (Of.HasValue())
            {
                json["of"] = Of;
            }

            if (Page.HasValue())
            {
                json["page"] = Page;
            }

            if (Pages.HasValue())
            {
                json["pages"] = Pages;
            }
        }
    }
}
