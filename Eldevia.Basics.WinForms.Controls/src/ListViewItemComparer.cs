/*
 * Orders list view items by a value taken from the entity in each item's Tag, either ascending or
 * descending. SortByColumnImpl builds one instance from a column's compare function and the
 * current direction, and assigns it as ListViewItemSorter, so the direction is fixed for that
 * sorter's lifetime.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Eldevia.Basics.WinForms.Controls
{
    partial class BetterListView
    {
        private class ListViewItemComparer : IComparer
        {
            /// <summary>
            /// Turns an entity into the value it is ordered by, which is the column's compare
            /// function.
            /// </summary>
            private readonly Func<object, IComparable> m_funcGetValue;
            private readonly bool m_bIsSortingDescending;
            public ListViewItemComparer(Func<object, IComparable> funcGetValue, bool bIsSortingDescending)
            {
                m_funcGetValue = funcGetValue;
                m_bIsSortingDescending = bIsSortingDescending;
            }

            /// <summary>
            /// A null item, or an item with no Tag, compares equal to anything.
            /// </summary>
            public int Compare(object? x, object? y)
            {
                // Nothing selected yet...
                if (x == null || y == null)
                {
                    return 0;
                }

                // Seldom you'll be asked to sort groups...
                object? entityX = ((ListViewItem)x).Tag, entityY = ((ListViewItem)y).Tag;
                if (entityX == null || entityY == null)
                {
                    return 0;
                }

                // Aaaand finally sort!
                IComparable? valueX = m_funcGetValue(entityX);
                IComparable? valueY = m_funcGetValue(entityY);


                if (!m_bIsSortingDescending)
                {
                    // A null value sorts before any non-null value.
                    if (valueX == null)
                    {
                        return valueY == null ? 0 : -1;
                    }
                    if (valueY == null)
                    {
                        return 1;
                    }

                    return valueX.CompareTo(valueY);
                }
                else
                {
                    // Descending puts null values last: if valueY is null and valueX is not, -1
                    // places X first.
                    if (valueY == null)
                    {
                        return valueX == null ? 0 : -1;
                    }
                    if (valueX == null)
                    {
                        return 1;
                    }

                    // Descending swaps the operands instead of negating the result.
                    return valueY.CompareTo(valueX);
                }
            }
        }
    }
}
