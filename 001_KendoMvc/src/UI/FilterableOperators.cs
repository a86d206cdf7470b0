using System;
using System.Collections.Generic;
using System.Linq;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the filter operators available for the given grid column.
    /// </summary>
    public class FilterableOperators : JsonObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FilterableOperators"/> class.
        /// </summary>
        public FilterableOperators()
        {
            Strings = new StringOperators();
            Numbers = new NumberOperators();
            Dates = new DateOperators();
            Enums = new EnumOperators();
        }

        /// <summary>
        /// Defines the available options for filtering values of type <see cref="string"/>.
        /// </summary>
        public StringOperators Strings
        {
            get;
            private set;
        }

        /// <summary>
        /// Defines the available options for filtering values of numeric data types.
        /// </summary>
        public NumberOperators Numbers
        {
            get;
            private set;
        }

        /// <summary>
        /// Defines the available options for filtering values of type <see cref="System.DateTime"/>.
        /// </summary>
        public DateOperators Dates
        {
            get;
            private set;
        }

        /// <summary>
        /// Defines the available options for filtering values of Enum data types.
        /// </summary>
        public EnumOperators Enums
        {
            get;
            private set;
        }

        /// <summary>
        /// Serializes the FilterableOperators to the JSON object.
        /// </summary>
        /// <param name="json">The JSON.</param>
        protected override void Serialize(IDictionary<string, object> json)
        {
            // A type whose operators serialize to an empty dictionary gets no key, so the output
            // holds only the value types that have operators set.
            var serializedStringsFilteringOperators = Strings.ToJson();

            if (serializedStringsFilteringOperators.Any())
            {
                json["string"] = serializedStringsFilteringOperators;
            }

            var serializedNumbersFilteringOperators = Numbers.ToJson();

            if (serializedNumbersFilteringOperators.Any())
            {
                json["number"] = serializedNumbersFilteringOperators;
            }

            var serializedDatesFilteringOperators = Dates.ToJson();

            if (serializedDatesFilteringOperators.Any())
            {
                json["date"] = serializedDatesFilteringOperators;
            }

            var serializedEnumsFilteringOperators = Enums.ToJson();

            if (serializedEnumsFilteringOperators.Any())
            {
                // The key is plural "enums", unlike the singular "string", "number" and "date"
                // keys.
                json["enums"] = serializedEnumsFilteringOperators;
            }
        }

        /// <summary>
        /// Each operator set is built with its own Clone call rather than passing the reference on,
        /// so the copy does not hold this instance's objects.
        /// </summary>
        internal FilterableOperators Clone() => new FilterableOperators
        {
            Strings = Strings.Clone<StringOperators>(),
            Numbers = Numbers.Clone<NumberOperators>(),
            Dates = Dates.Clone<DateOperators>(),
            Enums = Enums.Clone<EnumOperators>()
        };

        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object"/> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="System.Object"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Any object that is not a FilterableOperators becomes null here and compares unequal.
            return Equals(obj as FilterableOperators);
        }

        /// <summary>
        /// Determines whether the specified <see cref="FilterableOperators"/> is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="FilterableOperators"/> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="FilterableOperators"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool Equals(FilterableOperators other)
        {
            if (other == null)
            {
                return false;
            }

            // Reference shortcut before the element-by-element comparison.
            if (this == other)
            {
                return true;
            }

            // SequenceEqual is order-sensitive, so two instances with the same operators listed in
            // a different order are not equal. All four types must match.
            return

                Strings.Operators.SequenceEqual(other.Strings.Operators) &&
                Numbers.Operators.SequenceEqual(other.Numbers.Operators) &&
                Dates.Operators.SequenceEqual(other.Dates.Operators) &&
                Enums.Operators.SequenceEqual(other.Enums.Operators);
        }

        /// <summary>
        /// Fields are mixed with the multiplier 397 and XOR, in the order Strings, Numbers, Dates,
        /// Enums.
        /// </summary>
        public override int GetHashCode()
        {
            return
                (
                    ((((Strings.Operators.GetHashCode() * 397) ^ Numbers.GetHashCode()) * 397) ^
                    Dates.GetHashCode()) * 397
                    ^
                    Enums.GetHashCode()
                );
        }
    }
}
