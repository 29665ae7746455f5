/*
 * Pairs a DataGridView column with a SortOrder to record one sort state.
 */
using System.Windows.Forms;

namespace Transmisja
{
    public struct DgvSortParams
    {
        public DataGridViewColumn sort_column;
        public SortOrder sort_order;
    }
}
