/*
 * Wraps a produkty list of subclassimcProdukty together with an info string.
 */
using System.Collections.Generic;

namespace PriceChecker;

public class classListaProduktowAPIIMC
{
	public List<subclassimcProdukty> produkty { get; set; }

	public string info { get; set; }
}
