/*
 * Edits a CircularGaugeGaugeAreaSettings object in place. The scalar setters Background, Height
 * and Width each assign one property and return the builder. Border and Margin instead run the
 * caller's delegate straight away against a nested builder over the existing Border or Margin
 * settings object. Those parts are therefore configured through the delegate rather than by
 * passing a value.
 */
using System;
using System.Linq.Expressions;
using Microsoft.AspNetCore.Mvc.Rendering;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    public class CircularGaugeGaugeAreaSettingsBuilder : IHideObjectMembers
    {
        private readonly CircularGaugeGaugeAreaSettings container;
        public CircularGaugeGaugeAreaSettingsBuilder(CircularGaugeGaugeAreaSettings settings)
        {
            container = settings;
        }

        public CircularGaugeGaugeAreaSettingsBuilder Background(string value) 
        {
            container.Background = value;
    
            return this;
        }

        public CircularGaugeGaugeAreaSettingsBuilder Border(Action<CircularGaugeGaugeAreaBorderSettingsBuilder> configurator)
        {
           // The nested builder wraps container.Border as it already is; this method creates no
           // new border settings.
           configurator(new CircularGaugeGaugeAreaBorderSettingsBuilder(container.Border));
           return this;
        }
        public CircularGaugeGaugeAreaSettingsBuilder Height(double value) 
        {
            container.Height = value;
    
            return this;
        }

        public CircularGaugeGaugeAreaSettingsBuilder Margin(Action<CircularGaugeGaugeAreaMarginSettingsBuilder> configurator)
        {
           configurator(new CircularGaugeGaugeAreaMarginSettingsBuilder(container.Margin));
           return this;
        }
        public CircularGaugeGaugeAreaSettingsBuilder Width(double value) 
        {
            container.Width = value;
    
            return this;
        }

        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
    }
}
