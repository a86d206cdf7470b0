using System.Collections;
using System.Collections.Generic;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// A child tag that holds a list of item tags (e.g. &lt;items&gt; with its &lt;item&gt; tags).
    /// The items add themselves to it; the parent reads them through the list.
    /// </summary>
    public abstract class TagHelperCollectionBase<T> : TagHelperChildBase, IList<T>
    {
        protected TagHelperCollectionBase(IList<T> list)
        {
            InternalRef = list;
        }

        /// <summary>
        /// The list the items are added to.
        /// </summary>
        protected IList<T> InternalRef { get; private set; }

        /// <summary>
        /// Registers the collection before its items are set up, so that each item finds it.
        /// </summary>
        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);

            base.Init(context);
        }

        public T this[int index]
        {
            get { return InternalRef[index]; }
            set { InternalRef[index] = value; }
        }

        public int Count
        {
            get { return InternalRef.Count; }
        }

        public bool IsReadOnly
        {
            get { return InternalRef.IsReadOnly; }
        }

        public void Add(T item)
        {
            InternalRef.Add(item);
        }

        public void Clear()
        {
            InternalRef.Clear();
        }

        public bool Contains(T item)
        {
            return InternalRef.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            InternalRef.CopyTo(array, arrayIndex);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return InternalRef.GetEnumerator();
        }

        public int IndexOf(T item)
        {
            return InternalRef.IndexOf(item);
        }

        public void Insert(int index, T item)
        {
            InternalRef.Insert(index, item);
        }

        public bool Remove(T item)
        {
            return InternalRef.Remove(item);
        }

        public void RemoveAt(int index)
        {
            InternalRef.RemoveAt(index);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
