// Zastępstwo pakietu ExcelDataReader.DataSet (nie jest dostępny): tylko AsDataSet i ExcelDataSetConfiguration,
// których używa program. Arkusze czyta ExcelDataReader (IExcelDataReader): każdy arkusz to tabela o kolumnach
// Column0, Column1, ... ze wszystkimi wierszami (bez wiersza nagłówka).
using System.Data;

namespace ExcelDataReader
{
    public class ExcelDataSetConfiguration
    {
    }

    public static class ExcelDataReaderExtensions
    {
        public static DataSet AsDataSet(this IExcelDataReader reader, ExcelDataSetConfiguration configuration = null)
        {
            DataSet ds = new DataSet();
            do
            {
                DataTable dt = new DataTable(reader.Name);
                while (reader.Read())
                {
                    while (dt.Columns.Count < reader.FieldCount)
                        dt.Columns.Add("Column" + dt.Columns.Count, typeof(object));
                    DataRow r = dt.NewRow();
                    for (int i = 0; i < reader.FieldCount; i++)
                        r[i] = reader.GetValue(i) ?? System.DBNull.Value;
                    dt.Rows.Add(r);
                }
                ds.Tables.Add(dt);
            }
            while (reader.NextResult());
            return ds;
        }
    }
}
