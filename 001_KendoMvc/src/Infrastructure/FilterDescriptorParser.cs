/*
 * Parses the filter text of a request into a tree of filter descriptors by recursive descent over
 * one string. Parse starts at ParseOr, whose operands come from ParseAnd, whose operands come from
 * ParsePrimary, so and-groups are built inside or-groups. A parenthesis in ParsePrimary restarts
 * at ParseOr. All reading methods share the instance's text and position and advance position past
 * what they consume, so each parse uses a fresh instance. Syntax errors surface as
 * FormatException, carrying the whole text and the position reached.
 */
namespace Kendo.Mvc.Infrastructure
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;

    /// <summary>
    /// Reads a filter expression of a request, e.g. <c>(Name~contains~'ab'~or~Name~eq~'c')~and~Age~gt~5</c>.
    /// A condition is member~operator~value; "and" binds tighter than "or"; parentheses group.
    /// Values: 'text' ('' for a quote), numbers, true, false, null, datetime'...', [v1,v2] for "in".
    /// The null/empty operators take no value (one given is read and ignored).
    /// </summary>
    internal class FilterDescriptorParser
    {
        /// <summary>
        /// Maps request names to operators and, through OperatorName, back again. Names are matched
        /// after lower-casing, and each of the seventeen operators appears once.
        /// </summary>
        private static readonly Dictionary<string, FilterOperator> Operators = new Dictionary<string, FilterOperator>
        {
            { "eq", FilterOperator.IsEqualTo },
            { "neq", FilterOperator.IsNotEqualTo },
            { "lt", FilterOperator.IsLessThan },
            { "lte", FilterOperator.IsLessThanOrEqualTo },
            { "gt", FilterOperator.IsGreaterThan },
            { "gte", FilterOperator.IsGreaterThanOrEqualTo },
            { "startswith", FilterOperator.StartsWith },
            { "endswith", FilterOperator.EndsWith },
            { "contains", FilterOperator.Contains },
            { "doesnotcontain", FilterOperator.DoesNotContain },
            { "in", FilterOperator.IsContainedIn },
            { "isnull", FilterOperator.IsNull },
            { "isnotnull", FilterOperator.IsNotNull },
            { "isempty", FilterOperator.IsEmpty },
            { "isnotempty", FilterOperator.IsNotEmpty },
            { "isnullorempty", FilterOperator.IsNullOrEmpty },
            { "isnotnullorempty", FilterOperator.IsNotNullOrEmpty },
        };

        /// <summary>
        /// Tried first for datetime values: the date, T, then hour, minute and second separated by
        /// hyphens, optionally with milliseconds. Anything else falls back to DateTime.Parse.
        /// </summary>
        private static readonly string[] DateFormats = { "yyyy-MM-ddTHH-mm-ss", "yyyy-MM-ddTHH-mm-ss.fff" };

        private readonly string text;
        /// <summary>
        /// Index of the next unread character, shared by every reading method below.
        /// </summary>
        private int position;

        private FilterDescriptorParser(string text)
        {
            this.text = text;
        }

        /// <summary>
        /// The name of an operator in a request and on the client ("eq", "contains" ...).
        /// </summary>
        public static string OperatorName(FilterOperator op)
        {
            // A linear search over the table; a value outside the enum has no entry, and First
            // throws InvalidOperationException.
            return Operators.First(pair => pair.Value == op).Key;
        }

        public static IFilterDescriptor Parse(string text)
        {
            var parser = new FilterDescriptorParser(text);
            var result = parser.ParseOr();
            // Text that no rule consumed, such as a trailing ")", is an error rather than being
            // ignored.
            if (parser.position != text.Length)
            {
                throw parser.Error("end of filter");
            }
            return result;
        }

        private IFilterDescriptor ParseOr()
        {
            return ParseJoined(FilterCompositionLogicalOperator.Or, "~or~", ParseAnd);
        }

        private IFilterDescriptor ParseAnd()
        {
            return ParseJoined(FilterCompositionLogicalOperator.And, "~and~", ParsePrimary);
        }

        private IFilterDescriptor ParseJoined(FilterCompositionLogicalOperator logical, string keyword, Func<IFilterDescriptor> next)
        {
            var first = next();
            // A lone operand is returned as it is, so a single condition never gets a one-item
            // composite. E.g. A~eq~1~and~B~eq~2~or~C~eq~3 yields Or[And[A, B], C].
            if (!At(keyword))
            {
                return first;
            }

            var composite = new CompositeFilterDescriptor { LogicalOperator = logical };
            composite.FilterDescriptors.Add(first);
            // The At check above guarantees at least one more operand, and each further keyword
            // adds one, so a~or~b~or~c gives a flat three-item composite.
            while (Skip(keyword))
            {
                composite.FilterDescriptors.Add(next());
            }
            return composite;
        }

        private IFilterDescriptor ParsePrimary()
        {
            if (Skip("("))
            {
                var inner = ParseOr();
                Expect(")");
                return inner;
            }

            var member = ReadWord();
            Expect("~");
            var name = ReadWord().ToLowerInvariant();
            if (!Operators.TryGetValue(name, out var op))
            {
                throw Error("a filter operator");
            }

            var descriptor = new FilterDescriptor { Member = member, Operator = op };
            // Relies on the enum order: every operator declared before IsNull takes a value.
            if (op < FilterOperator.IsNull)
            {
                Expect("~");
                descriptor.Value = ReadValue();
            }
            else if (At("~") && !At("~and~") && !At("~or~") && Skip("~")
                && position < text.Length && !At(")") && !At("~"))
            {
                // After a null or empty operator, an optional value is read and dropped, unless
                // the ~ starts ~and~ or ~or~. Because Skip sits inside the condition, a bare ~ at
                // the end, before ")" or before another ~ is consumed without reading a value.
                ReadValue();
            }
            return descriptor;
        }

        private object ReadValue()
        {
            // A quote starts text, the datetime keyword (in any case) starts a quoted date, and a
            // bracket starts a list; otherwise a bare word is read.
            if (At("'"))
            {
                return ReadQuoted();
            }

            if (Skip("datetime"))
            {
                var date = ReadQuoted();
                return DateTime.TryParseExact(date, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out var exact)
                    ? exact
                    : DateTime.Parse(date, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            }

            if (Skip("["))
            {
                var list = new List<object>();
                // Commas between items are optional. E.g. [1,2] gives a list of the decimals 1 and
                // 2, and [] gives an empty list, for which "in" matches nothing.
                while (!Skip("]"))
                {
                    list.Add(ReadValue());
                    Skip(",");
                }
                return list;
            }

            var word = ReadWord();
            // Only lower-case null, true and false are keywords, so NULL stays a word.
            switch (word)
            {
                case "null":
                    return null;
                case "true":
                    return true;
                case "false":
                    return false;
            }

            // Numbers always come back as decimal, and NumberStyles.Float allows a sign, decimal
            // point and exponent, so 1e3 gives 1000. A word that is not a number is kept as
            // unquoted text.
            if (decimal.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out var number))
            {
                return number;
            }
            return word;
        }

        private string ReadQuoted()
        {
            Expect("'");
            var value = new System.Text.StringBuilder();
            while (true)
            {
                // Reaching the end without a closing quote is an error.
                if (position >= text.Length)
                {
                    throw Error("a closing quote");
                }
                if (text[position] == '\'')
                {
                    // Two quotes in a row stand for one quote in the value, so 'it''s' reads as
                    // it's.
                    if (position + 1 < text.Length && text[position + 1] == '\'')
                    {
                        value.Append('\'');
                        position += 2;
                        continue;
                    }
                    position++;
                    return value.ToString();
                }
                value.Append(text[position++]);
            }
        }

        private string ReadWord()
        {
            int start = position;
            // A word runs up to the next ~, (, ), [, ] or comma, or to the end, so unquoted names
            // and values cannot contain these characters; spaces are kept.
            while (position < text.Length && "~()[],".IndexOf(text[position]) < 0)
            {
                position++;
            }
            // An empty word, e.g. from two ~ in a row, is an error.
            if (position == start)
            {
                throw Error("a name or value");
            }
            return text.Substring(start, position - start);
        }

        private bool At(string token)
        {
            // Matches ignoring case and only when the whole token fits before the end, so ~AND~
            // works as well as ~and~.
            return string.Compare(text, position, token, 0, token.Length, StringComparison.OrdinalIgnoreCase) == 0
                && position + token.Length <= text.Length;
        }

        private bool Skip(string token)
        {
            if (!At(token))
            {
                return false;
            }
            position += token.Length;
            return true;
        }

        private void Expect(string token)
        {
            if (!Skip(token))
            {
                throw Error("\"" + token + "\"");
            }
        }

        /// <summary>
        /// Returns the exception instead of throwing it, so callers write throw Error(...).
        /// </summary>
        private FormatException Error(string expected)
        {
            return new FormatException("Filter \"" + text + "\": expected " + expected + " at position " + position + ".");
        }
    }
}
