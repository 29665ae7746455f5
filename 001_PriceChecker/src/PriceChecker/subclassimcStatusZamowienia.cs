/*
 * Holds an id and nazwa pair, stored in subclassimcForm.status_zamowienia.
 */
namespace PriceChecker;

public class subclassimcStatusZamowienia
{
	public string id { get; set; }

	public string nazwa { get; set; }
}
