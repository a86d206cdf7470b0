/*
 * Holds the texts for the PDF viewer's search dialog: the close and drag-handle captions, the
 * input label, the match-case option, the next and previous buttons and the "of" text. Serialize
 * copies each text into the JSON dictionary under its camel-case key only when HasValue() accepts
 * it. Unset texts are absent from the output, and an object with nothing set yields an empty
 * dictionary.
 */
using Kendo.Mvc.Extensions;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Resources;

namespace Kendo.Mvc.UI
{
    public class PDFViewerMessagesDialogsSearchSettings : JsonObject
    {
        public PDFViewerMessagesDialogsSearchSettings()
        {
        }

        public string Close
        {
            get;
            set;
        }

        public string DragHandle
        {
            get;
            set;
        }

        public string InputLabel
        {
            get;
            set;
        }

        public string MatchCase
        {
            get;
            set;
        }
        public string Next
        {
            get;
            set;
        }
        public string Previous
        {
            get;
            set;
        }
        public string Of
        {
            get;
            set;
        }

        /// <summary>
        /// Each check stands alone, so any subset of the seven texts may appear. Setting only Of,
        /// for example, gives a dictionary with the single key "of".
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Close.HasValue())
            {
                json["close"] = Close;
            }

            if (DragHandle.HasValue())
            {
                json["dragHandle"] = DragHandle;
            }

            if (InputLabel.HasValue())
            {
                json["inputLabel"] = InputLabel;
            }

            if (MatchCase.HasValue())
            {
                json["matchCase"] = MatchCase;
            }

            if (Next.HasValue())
            {
                json["next"] = Next;
            }

            if (Previous.HasValue())
            {
                json["previous"] = Previous;
            }

            if (Of.HasValue())
            {
                json["of"] = Of;
            }
        }
    }
}
