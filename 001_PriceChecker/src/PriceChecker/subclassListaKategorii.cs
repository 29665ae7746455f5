/*
 * Holds an id and nazwa pair as public fields; the parameterless constructor leaves both null.
 */
namespace PriceChecker;

public class subclassListaKategorii
{
	public string id;

	public string nazwa;

	public subclassListaKategorii()
	{
	}

	public subclassListaKategorii(string id, string nazwa)
	{
		this.id = id;
		this.nazwa = nazwa;
	}
}
