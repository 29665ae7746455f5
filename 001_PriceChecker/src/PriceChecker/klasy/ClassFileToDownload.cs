using System;

namespace PriceChecker.klasy
{
    public class ClassFileToDownload
    {
        public int idftp_files { get; set; }
        public string nazwa { get; set; }
        public string typ { get; set; }
        public string sn { get; set; }
        public string alias { get; set; }
        public string pdv { get; set; }
        public DateTime data { get; set; }
        public DateTime data_transferu { get; set; }
    }
}
