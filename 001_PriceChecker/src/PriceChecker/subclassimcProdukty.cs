/*
 * Describes one entry of the produkty list in classListaProduktowAPIIMC. Every property is a plain
 * string with no conversion or validation, and an unset property stays null.
 */
namespace PriceChecker;

public class subclassimcProdukty
{
	public string id { get; set; }

	public string prod_stand { get; set; }

	public string prod_position { get; set; }

	public string prod_active { get; set; }

	public string skladowa_pakietu { get; set; }

	public string kod_produktu_glownego { get; set; }

	public string prod_jednostka_zamowienia { get; set; }

	/// <summary>
	/// Pack counts, vat, limit, prices and margins are all held as text too, so they must be parsed
	/// before any arithmetic.
	/// </summary>
	public string prod_LOG_UnitPerBox { get; set; }

	public string prod_LOG_BoxPerPalette { get; set; }

	public string vat { get; set; }

	public string limit { get; set; }

	public string cena_ces { get; set; }

	public string cena_zakupu { get; set; }

	public string cena_sprzedazy { get; set; }

	public string mea_marza_procent { get; set; }

	public string mea_marza_zl { get; set; }

	public string prod_modID { get; set; }

	public string prod_paperID { get; set; }

	public string nazwa { get; set; }

	public string marka { get; set; }

	public string ean { get; set; }

	public string itm8mea { get; set; }

	public string itm8cad { get; set; }

	public string img { get; set; }

	public string img2 { get; set; }

	public string terminprzydatnosci { get; set; }
}
