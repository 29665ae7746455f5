/*
 * Holds one file record's fields (an id, name, type, several text codes and two dates) with no
 * behaviour.
 */
using System;

namespace PriceChecker.klasy
{
    public class ClassFileToDownload
    {
        public int idftp_files;
        public string nazwa;
        public string typ;
        public string sn;
        public string alias;
        public string pdv;
        public DateTime data;
        public DateTime data_transferu;
    }
}
