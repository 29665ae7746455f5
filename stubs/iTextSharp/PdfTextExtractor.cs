// Zastępstwo iTextSharp 5 (nie jest dostępny): tylko klasy i metody, których używa
// src/PdfParser/PdfTextExtractor.cs. Czytanie PDF-a przekazuje dalej do PdfPig (UglyToad.PdfPig).
using System.Linq;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.DocumentLayoutAnalysis.TextExtractor;

namespace iTextSharp.text.pdf
{
    public class PdfReader
    {
        internal PdfDocument Dokument;

        public PdfReader(string path)
        {
            Dokument = PdfDocument.Open(path);
        }

        public int NumberOfPages
        {
            get { return Dokument.NumberOfPages; }
        }

        public void Close()
        {
            Dokument.Dispose();
        }
    }
}

namespace iTextSharp.text.pdf.parser
{
    public interface ITextExtractionStrategy
    {
        string GetText(Page page);
    }

    /// <summary>
    /// Tekst w kolejności strumienia treści strony, linie rozdzielone "\n".
    /// </summary>
    public class SimpleTextExtractionStrategy : ITextExtractionStrategy
    {
        public string GetText(Page page)
        {
            return ContentOrderTextExtractor.GetText(page);
        }
    }

    /// <summary>
    /// Tekst według położenia na stronie: linie od góry, słowa w linii od lewej.
    /// </summary>
    public class LocationTextExtractionStrategy : ITextExtractionStrategy
    {
        public string GetText(Page page)
        {
            return string.Join("\n", page.GetWords()
                .GroupBy(w => System.Math.Round(w.BoundingBox.Bottom))
                .OrderByDescending(g => g.Key)
                .Select(g => string.Join(" ", g.OrderBy(w => w.BoundingBox.Left).Select(w => w.Text))));
        }
    }

    public static class PdfTextExtractor
    {
        public static string GetTextFromPage(PdfReader reader, int pageNumber)
        {
            return GetTextFromPage(reader, pageNumber, new LocationTextExtractionStrategy());
        }

        public static string GetTextFromPage(PdfReader reader, int pageNumber, ITextExtractionStrategy strategy)
        {
            return strategy.GetText(reader.Dokument.GetPage(pageNumber));
        }
    }
}
