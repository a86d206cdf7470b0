using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.SharedSettings.Interfaces;

namespace Kendo.Mvc.TagHelpers
{
    public abstract class FilterOperatorTagHelper : TagHelperChildBase, IFilterOperatorContainer
    {
        /// <summary>
        /// Clears the parent's default operators.
        /// </summary>
        public bool Clear
        {
            get => _clear;
            set
            {
                // Setting Clear to either true or false empties Operators, so any operator message
                // assigned before it is lost; messages assigned after it are kept.
                Operators.Clear();
                _clear = value;
            }
        }
        private bool _clear;

        public IDictionary<string, string> Operators { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// Set the message that is displayed for the `eq` operator.
        /// </summary>
        public string Eq { get => _eq;
            set
            {
                // Writes the message into Operators as well as the field, so the dictionary stays
                // the single source used by the dirty checks below.
                Operators["eq"] = value;
                _eq = value;
            }
        }
        private string _eq;


        /// <summary>
        /// Set the message that is displayed for the `neq` operator.
        /// </summary>
        public string Neq
        {
            get => _neq;
            set
            {
                Operators["neq"] = value;
                _neq = value;
            }
        }
        private string _neq;

        /// <summary>
        /// Set the message that is displayed for the `isnull` operator.
        /// </summary>
        public string Isnull
        {
            get => _isNull;
            set
            {
                Operators["isnull"] = value;
                _isNull = value;
            }
        }
        private string _isNull;

        /// <summary>
        /// Set the message that is displayed for the `isnotnull` operator.
        /// </summary>
        public string Isnotnull
        {
            get => _isNotNull;
            set
            {
                Operators["isnotnull"] = value;
                _isNotNull = value;
            }
        }
        private string _isNotNull;

        /// <summary>
        /// Set the number of operators that are default in the Kendo UI widget.
        /// </summary>
        public int DefaultNumberOfFilters { get; set; } = 0;

        private const string DefaultIsEqualTo = "Is equal to";
        private const string DefaultIsNotEqualTo = "Is not equal to";
        private const string DefaultIsNull = "Is null";
        private const string DefaultIsNotNull = "Is not null";

        /// <summary>
        /// Marks dirty when the operator count differs from DefaultNumberOfFilters or any known
        /// operator has a non-default message. It only ever sets dirty to true, so a caller's
        /// earlier true survives.
        /// </summary>
        protected void SetCommonDirtyIndicators(ref bool dirty)
        {
            // With the default of 0, assigning any single operator, even to its default text,
            // already makes the count differ.
            if (Operators.Count != DefaultNumberOfFilters)
                dirty = true;

            SetDirtyIndicator(ref dirty, "eq", DefaultIsEqualTo);
            SetDirtyIndicator(ref dirty, "neq", DefaultIsNotEqualTo);
            SetDirtyIndicator(ref dirty, "isnull", DefaultIsNull);
            SetDirtyIndicator(ref dirty, "isnotnull", DefaultIsNotNull);
        }

        protected void SetDirtyIndicator(ref bool dirty, string filterOperator, string defaultMessage)
        {
            // An operator absent from Operators counts as unchanged; a present one is dirty unless
            // its text matches the default exactly, case included.
            if (Operators.TryGetValue(filterOperator, out var operatorResult) && Operators[filterOperator] != defaultMessage)
                dirty = true;
        }
    }
}
