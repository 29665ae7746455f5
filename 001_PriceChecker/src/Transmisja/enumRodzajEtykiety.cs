/*
 * Enumerations for the Transmisja namespace. Most take sequential values from zero, and three set
 * explicit numbers.
 */
namespace Transmisja
{
    public enum enumRodzajEtykiety
    {
        Standardowa,
        Promocyjna,
        PromocyjnaTaSamaCena
    }

    /// <summary>
    /// Failures are negative and success is 1, so a sign test separates them. Zero is undefined, so
    /// the default value names no case.
    /// </summary>
    public enum enumRezultatZapisu
    {
        BrakDanych = -1,
        ZlyFormat = -2,
        BladOtwarciaPliku = -3,
        Powodzenie = 1
    }

    public enum enumRozmiarEtykiety
    {
        E52x38,
        E52x30,
        E72x50,
        E52x30_B
    }

    public enum enumStatusMEA
    {
        PrzedPromo,
        Aktywna,
        Archiwum
    }

    public enum enumTrybTransmisji
    {
        ActiveSync,
        Pendrive,
        Pytaj,
        Android,
        FTP,
        /// <summary>
        /// Undefined is -1, outside the implicit 0 to 4 run of the others.
        /// </summary>
        Undefined = -1
    }

    public enum enumTypZamowienia
    {
        Standardowe,
        Promocyjne
    }

    /// <summary>
    /// Powers of two combine with bitwise OR and test with AND. Nowy is 0, meaning no bit set.
    /// </summary>
    public enum enumFlaga
    {
        Nowy = 0,
        NieUzywane = 1,
        WyslanyDokument = 2,
        BezKodowDostaw = 4,
        ZKolektora = 8,
        ZamowienieBaza = 16,
        WyslaneDoVelvirena = 32,
        StacjaPaliwZweryfikowane = 64
    }

    public enum enumImportReappro
    {
        Nieokreslony,
        zCennika,
        zZALVERO,
        zLST,
        zeStatystykCadencier
    }

    public enum enumStatusMEAPrzetworzono
    {
        Nie,
        TylkoRobocze,
        Zamowienie
    }
}
