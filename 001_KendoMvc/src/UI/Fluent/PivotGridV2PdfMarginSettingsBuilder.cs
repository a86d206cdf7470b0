/*
 * Fluent builder that writes page margin values, in points, into the margin settings object handed
 * to its constructor; each setter assigns one side and returns the same builder so calls can be
 * chained.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    public class PivotGridV2PdfMarginSettingsBuilder : IHideObjectMembers
    {
        private readonly PivotGridV2PdfMarginSettings container;

        public PivotGridV2PdfMarginSettingsBuilder(PivotGridV2PdfMarginSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Values are stored as given with no range check, and a repeated call for the same side
        /// overwrites the earlier value.
        /// </summary>
        public PivotGridV2PdfMarginSettingsBuilder Bottom(Double value)
        {
            container.Bottom = value;

            return this;
        }

        public PivotGridV2PdfMarginSettingsBuilder Left(Double value)
        {
            container.Left = value;

            return this;
        }

        public PivotGridV2PdfMarginSettingsBuilder Right(Double value)
        {
            container.Right = value;

            return this;
        }

        public PivotGridV2PdfMarginSettingsBuilder Top(Double value)
        {
            container.Top = value;

            return this;
        }
    }
}
