/*
 * Reads text out of a PDF file with iTextSharp, either joined across every page or from one chosen
 * page. Each method opens its own PdfReader on the path, runs a text extraction strategy, closes
 * the reader and returns the text, so calls share no state.
 */
using System.Windows.Forms;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.parser;

namespace PdfParser
{
    public static class PdfTextExtractor
    {
        public static string pdfText(string path)
        {
            PdfReader reader = new PdfReader(path);
            string text = string.Empty;
            // Page numbers are 1-based and the bound is inclusive; a three-page file reads pages
            // 1, 2 and 3.
            for (int page = 1; page <= reader.NumberOfPages; page++)
            {
                // A fresh strategy instance is created for every page, since the simple strategy
                // accumulates text.
                SimpleTextExtractionStrategy strategy = new SimpleTextExtractionStrategy();
                // Page texts are appended directly, with no separator added between pages.
                text += iTextSharp.text.pdf.parser.PdfTextExtractor.GetTextFromPage(reader, page, strategy);
            }

            // The reader is closed only after the last page, because each extraction call reads
            // through it.
            reader.Close();

            return text;
        }

        /// <summary>
        /// page_nr is the 1-based number of the single page to read.
        /// </summary>
        public static string pdfText(string path, int page_nr)
        {
            SimpleTextExtractionStrategy strategy = new SimpleTextExtractionStrategy();

            PdfReader reader = new PdfReader(path);
            string text = string.Empty + iTextSharp.text.pdf.parser.PdfTextExtractor.GetTextFromPage(reader, page_nr, strategy);

            reader.Close();

            return text;
        }


        public static string pdfText2(string path, int page_nr)
        {
            PdfReader reader = new PdfReader(path);
            string text = string.Empty;
            // With no strategy passed, the library chooses its own default extraction strategy.
            text += iTextSharp.text.pdf.parser.PdfTextExtractor.GetTextFromPage(reader, page_nr);

            reader.Close();

            return text;
        }

        public static string pdfText3(string path, int page_nr)
        {
            SimpleTextExtractionStrategy Simplestrategy = new SimpleTextExtractionStrategy();

            PdfReader reader = new PdfReader(path);
            string text = string.Empty;
            text += iTextSharp.text.pdf.parser.PdfTextExtractor.GetTextFromPage(reader, page_nr, Simplestrategy);

            reader.Close();

            return text;
        }

        public static string pdfText4(string path, int page_nr)
        {
            // This strategy orders text by its position on the page instead of the order it
            // appears in the content stream.
            ITextExtractionStrategy strategy = new LocationTextExtractionStrategy();

            PdfReader reader = new PdfReader(path);
            string text = string.Empty;
            text += iTextSharp.text.pdf.parser.PdfTextExtractor.GetTextFromPage(reader, page_nr, strategy);

            reader.Close();

            return text;
        }

        public static string pdfText5(string path, int page_nr)
        {
            ITextExtractionStrategy strategy = new SimpleTextExtractionStrategy();

            PdfReader reader = new PdfReader(path);
            string text = string.Empty;
            text += iTextSharp.text.pdf.parser.PdfTextExtractor.GetTextFromPage(reader, page_nr, strategy);

            reader.Close();

            return text;
        }
    }
}
