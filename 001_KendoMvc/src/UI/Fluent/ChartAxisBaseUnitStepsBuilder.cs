/*
 * Stores arrays of step sizes for each time unit on the ChartAxisBaseUnitSteps passed in; each
 * method replaces the array for one unit and returns the builder for chaining.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring the chart axis base unit steps.
    /// </summary>
    public class ChartAxisBaseUnitStepsBuilder : IHideObjectMembers
    {
        private readonly ChartAxisBaseUnitSteps baseUnitSteps;

        public ChartAxisBaseUnitStepsBuilder(ChartAxisBaseUnitSteps baseUnitSteps)
        {
            this.baseUnitSteps = baseUnitSteps;
        }

        /// <summary>
        /// The params array is stored by reference without copying: a call with no arguments stores
        /// an empty array, and passing an existing array lets later changes to it show through.
        /// </summary>
        public ChartAxisBaseUnitStepsBuilder Milliseconds(params int[] steps)
        {
            baseUnitSteps.Milliseconds = steps;

            return this;
        }

        public ChartAxisBaseUnitStepsBuilder Seconds(params int[] steps)
        {
            baseUnitSteps.Seconds = steps;

            return this;
        }

        public ChartAxisBaseUnitStepsBuilder Minutes(params int[] steps)
        {
            baseUnitSteps.Minutes = steps;

            return this;
        }

        public ChartAxisBaseUnitStepsBuilder Hours(params int[] steps)
        {
            baseUnitSteps.Hours = steps;

            return this;
        }

        public ChartAxisBaseUnitStepsBuilder Days(params int[] steps)
        {
            baseUnitSteps.Days = steps;

            return this;
        }

        public ChartAxisBaseUnitStepsBuilder Weeks(params int[] steps)
        {
            baseUnitSteps.Weeks = steps;

            return this;
        }

        public ChartAxisBaseUnitStepsBuilder Months(params int[] steps)
        {
            baseUnitSteps.Months = steps;

            return this;
        }

        /// <summary>
        /// Like the other units, a second call replaces rather than appends, so Years(1, 2)
        /// followed by Years(5) leaves only {5}.
        /// </summary>
        public ChartAxisBaseUnitStepsBuilder Years(params int[] steps)
        {
            baseUnitSteps.Years = steps;

            return this;
        }

        #region Hide object members
        /// <summary>
        /// Explicit interface implementation, reachable only through IHideObjectMembers; it returns
        /// the runtime type from object.GetType.
        /// </summary>
        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
        #endregion
    }
}
