/*
 * Appends plot bands to the list it was given and hands back a builder for each new band, so the
 * caller can set its color, range and opacity.
 */
using System;
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>Adds plot bands to the axis defaults, one per Add.</summary>
    public class ChartAxisDefaultsSettingsPlotBandFactory<T> : IHideObjectMembers where T : class
    {
        private readonly List<ChartAxisDefaultsSettingsPlotBand<T>> container;

        public ChartAxisDefaultsSettingsPlotBandFactory(List<ChartAxisDefaultsSettingsPlotBand<T>> container)
        {
            this.container = container;
        }

        public virtual ChartAxisDefaultsSettingsPlotBandBuilder<T> Add()
        {
            var settings = new ChartAxisDefaultsSettingsPlotBand<T>();
            // The band is added before it is configured, so Add() with nothing chained still
            // leaves a default band, and two calls give two bands.
            container.Add(settings);

            return new ChartAxisDefaultsSettingsPlotBandBuilder<T>(settings);
        }

        #region Hide object members
        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
        #endregion
    }
}
