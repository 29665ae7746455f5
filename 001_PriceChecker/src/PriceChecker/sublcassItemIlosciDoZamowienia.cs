/*
 * Maps string keys to integers, the same shape as the inner maps of
 * subclassIlosciDoZamowienia.products.
 */
using System.Collections.Generic;

namespace PriceChecker;

public class sublcassItemIlosciDoZamowienia
{
	public Dictionary<string, int> products { get; set; }
}
