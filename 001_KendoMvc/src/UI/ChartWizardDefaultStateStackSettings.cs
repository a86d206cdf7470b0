/*
 * Holds the stack settings of a chart wizard's default state. Only Type is written here, while the
 * parent reads Enabled to decide whether to send plain true.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Kendo.Mvc;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class ChartWizardDefaultStateStackSettings : JsonObject
    {
        public ChartWizardDefaultStateStackSettings()
        {
            this.Enabled = false;
        }

        public bool Enabled { get; set; }

        public ChartStackType? Type { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (this.Type != null)
            {
                json["type"] = this.Type?.Serialize();
            }
        }
    }
}
