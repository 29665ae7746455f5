// Zastępstwo pakietu ExcelDataReader.DataSet (nie jest dostępny): tylko AsDataSet i ExcelDataSetConfiguration,
// których używa program. Arkusze czyta ExcelDataReader (IExcelDataReader) od początku pliku: każdy arkusz to tabela
// o nazwie arkusza i kolumnach Column0, Column1, ... ze wszystkimi wierszami (bez wiersza nagłówka); kolumna, której
// wszystkie wartości mają jeden typ, dostaje ten typ (jak w pakiecie).
using System;
using System.Data;
using System.Linq;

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
            reader.Reset();
            do
            {
                DataTable dt = new DataTable(reader.Name);
                while (reader.Read())
                {
                    while (dt.Columns.Count < reader.FieldCount)
                        dt.Columns.Add("Column" + dt.Columns.Count, typeof(object));
                    DataRow r = dt.NewRow();
                    for (int i = 0; i < reader.FieldCount; i++)
                        r[i] = reader.GetValue(i) ?? DBNull.Value;
                    dt.Rows.Add(r);
                }
                ds.Tables.Add(UstalTypyKolumn(dt));
            }
            while (reader.NextResult());
            return ds;
        }

        static DataTable UstalTypyKolumn(DataTable dt)
        {
            DataTable wynik = dt.Clone();
            foreach (DataColumn c in wynik.Columns)
            {
                var typy = dt.Rows.Cast<DataRow>().Where(r => r[c.Ordinal] != DBNull.Value).Select(r => r[c.Ordinal].GetType()).Distinct().ToList();
                if (typy.Count == 1)
                    c.DataType = typy[0];
            }
            foreach (DataRow r in dt.Rows)
                wynik.ImportRow(r);
            return wynik;
        }
    }
}
