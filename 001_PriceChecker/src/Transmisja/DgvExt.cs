using System.ComponentModel;
using System.Windows.Forms;

namespace Transmisja
{
    /// <summary>
    /// Zapamiętanie i przywrócenie sortowania tabeli, np. wokół ponownego wypełnienia danymi.
    /// </summary>
    public static class DgvExt
    {
        public static DgvSortParams GetDgvSort(DataGridView dgv)
        {
            DgvSortParams p = new DgvSortParams();
            p.sort_column = dgv.SortedColumn;
            p.sort_order = dgv.SortOrder;
            return p;
        }

        /// <summary>
        /// Kolumna jest szukana po nazwie, bo po zmianie DataSource tabela ma nowe kolumny.
        /// </summary>
        public static void SetDgvSort(DgvSortParams p, DataGridView dgv)
        {
            if (p.sort_column == null || p.sort_order == SortOrder.None || dgv.Columns[p.sort_column.Name] == null)
                return;
            dgv.Sort(dgv.Columns[p.sort_column.Name], p.sort_order == SortOrder.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending);
        }
    }
}
