/*
 * Holds an id and nazwa pair, stored in subclassimcForm.typ.
 */
namespace PriceChecker;

public class subclassimcTyp
{
	public string id { get; set; }

	public string nazwa { get; set; }
}
