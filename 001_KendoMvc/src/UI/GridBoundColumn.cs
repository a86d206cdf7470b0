namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// A column bound to a member of the model through an expression or a member name.
    /// </summary>
    public class GridBoundColumn<T, TValue> : GridColumnBase<T>, IGridBoundColumn where T : class
    {
        public GridBoundColumn(Grid<T> grid, Expression<Func<T, TValue>> expression) : this(grid, MemberName(expression))
        {
            Expression = expression;
        }

        public GridBoundColumn(Grid<T> grid, string member) : base(grid)
        {
            Member = member;
            Sortable = true;
            Filterable = true;
            Groupable = true;
            Encoded = true;
        }

        public Expression<Func<T, TValue>> Expression { get; private set; }

        public string Member { get; private set; }

        public string Format { get; set; }

        public bool Sortable { get; set; }

        public bool Filterable { get; set; }

        public bool Groupable { get; set; }

        public bool Encoded { get; set; }

        /// <summary>
        /// The field, then the base keys; sortable, filterable, groupable and encoded are written
        /// only when switched off, the client's default being on.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Member.HasValue())
            {
                json["field"] = Member;
            }

            base.Serialize(json);

            if (Format.HasValue())
            {
                json["format"] = Format;
            }

            if (!Sortable)
            {
                json["sortable"] = false;
            }

            if (!Filterable)
            {
                json["filterable"] = false;
            }

            if (!Groupable)
            {
                json["groupable"] = false;
            }

            if (!Encoded)
            {
                json["encoded"] = false;
            }
        }

        /// <summary>
        /// The dotted path of the members the expression reads, without the parameter:
        /// m => m.Address.City gives "Address.City".
        /// </summary>
        private static string MemberName(Expression<Func<T, TValue>> expression)
        {
            var names = new List<string>();
            var body = expression.Body;

            if (body is UnaryExpression unary && body.NodeType == ExpressionType.Convert)
            {
                body = unary.Operand;
            }

            while (body is MemberExpression member)
            {
                names.Insert(0, member.Member.Name);
                body = member.Expression;
            }

            return string.Join(".", names);
        }
    }
}
