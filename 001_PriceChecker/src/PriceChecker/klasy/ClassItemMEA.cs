using System;
using System.Collections.Generic;
using System.Drawing;

namespace PriceChecker
{
    /// <summary>
    /// Pozycja gazetki MEA (z pliku PDF lub XLS); zapisywana BinaryFormatterem w plikach .mea i w historii mea.db.
    /// </summary>
    [Serializable]
    public class ClassItemMEA
    {
        public int lp = 0;
        public string ean = "";
        public string itm8 = "";
        public string kodMEA = "";
        public string kodCAD = "";
        public string nazwa = "";
        public string marka = "";
        public int sztCOLI = 0;
        public int COLIpal = 0;
        public int vat = 0;
        public string ProdSpec = "";
        public int TerminPrzyd = 0;
        public decimal CenaZKNMEA = 0;
        public decimal CenaSPBMEA = 0;
        public decimal CenaZKNCAD = 0;
        public decimal CenaSPBCAD = 0;
        public decimal MarzaMEA = 0;
        public decimal MarzaCAD = 0;
        public bool problem = false;
        public bool DedykowaneSklep = false;
        public string GazetkaOpis = "";
        public int MinCOLI = 0;
        public string notatka = "";
        public string infod = "";
        public bool Szczyt = false;
        public bool NiezgodnePakowanie = false;
        /// <summary>Zamówione COLI (dokument MEA, SkanowanieWithPDF); z nich powstaje zamówienie w zamawiaczu.</summary>
        public int ilecoli = 0;
        public List<Image> Obrazki = null;

        /// <summary>Pozycja ma już listę zdjęć (z arkusza "foto-info").</summary>
        public bool HasImage { get { return Obrazki != null; } }
    }
}
