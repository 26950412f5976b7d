/*
 * A BindingList that bound grids can sort. ApplySortCore records the column and direction, then
 * sorts the underlying list with a comparison delegated to the ObjectsComparing handler. Finally
 * it raises a Reset change so bound controls redraw every row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace GalleVan.ChemDraw.ChemDrawDotNET
{
    internal class SortableBindingList<T> : BindingList<T>
        where T : class
    {
        private bool isSorted;
        private ListSortDirection sortDirection;
        private PropertyDescriptor sortProperty;

        public event CompareEventHandler ObjectsComparing;

        public SortableBindingList() : base() { }

        public SortableBindingList(IList<T> list) : base(list) { }

        protected override bool SupportsSortingCore { get { return true; } }

        protected override bool IsSortedCore { get { return isSorted; } }

        protected override ListSortDirection SortDirectionCore { get { return sortDirection; } }

        protected override PropertyDescriptor SortPropertyCore { get { return sortProperty; } }

        protected override void RemoveSortCore()
        {
            sortDirection = ListSortDirection.Ascending;
            sortProperty = null;
            isSorted = false;
        }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            sortProperty = prop;
            sortDirection = direction;

            List<T> list = Items as List<T>;
            // The list passed to the base constructor becomes Items; if it is not a List<T>,
            // sorting is skipped and IsSortedCore stays false.
            if (list == null) return;

            list.Sort(Compare);
            isSorted = true;

            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        private int Compare(T first, T second)
        {
            // A handler must be attached before sorting, because it is invoked without a null
            // check.
            var result = ObjectsComparing.Invoke(first, second, sortProperty.Name);

            if (sortDirection == ListSortDirection.Descending)
            {
                // Example: if the handler returns 1 for (a, b), descending turns it into -1, so b
                // sorts before a.
                result = -result;
            }
            return result;
        }

        internal delegate int CompareEventHandler(T first, T second, string propertyName);
    }
}
