/*
 * Holds a forms list and a status message. The constructor starts with an empty list object and an
 * empty message, so neither is null.
 */
namespace PriceChecker;

public class classListaZalvero
{
	public classListaFormularzyAPIIMC lista;

	public string statusMessage;

	public classListaZalvero()
	{
		lista = new classListaFormularzyAPIIMC();
		statusMessage = "";
	}
}
