/*
 * Defines three Gantt column variants on a shared column base: one marked draggable when
 * constructed, one holding nested child columns, and one bound to a member name given to its
 * constructor.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Kendo.Mvc.UI
{
    public class GanttDraggableColumn<TModel> : GanttColumnBase<TModel>
        where TModel : class, IGanttTask
    {
        public GanttDraggableColumn() : base()
        {
            Draggable = true;
        }
    }

    public class GanttGroupColumn<TModel> : GanttColumnBase<TModel>
        where TModel : class, IGanttTask
    {
        public GanttGroupColumn() : base()
        {
            Columns = new List<GanttColumnBase<TModel>>();
        }

        protected override void Serialize(IDictionary<string, object> json) {
            base.Serialize(json);

            // Only children that are JsonObject are serialized, and the lazy query is enumerated
            // once by Any and again wherever the result is read.
            var children = Columns.OfType<JsonObject>().Select(c => c.ToJson());
            // An empty group writes no "columns" key.
            if (children.Any()) {
                json["columns"] = children;
            }
        }

        public List<GanttColumnBase<TModel>> Columns { get; private set; }
    }

    public class GanttResourceColumn<TModel> : GanttColumnBase<TModel>
        where TModel : class, IGanttTask
    {
        public GanttResourceColumn(string memberName)
        {
            Member = memberName;
        }
    }
}
