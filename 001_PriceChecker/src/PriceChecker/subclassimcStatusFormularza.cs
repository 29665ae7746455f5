/*
 * Holds an id and nazwa pair, stored in subclassimcForm.status_formularza.
 */
namespace PriceChecker;

public class subclassimcStatusFormularza
{
	public string id { get; set; }

	public string nazwa { get; set; }
}
