/*
 * Holds an order id, its classOrderProduct lines and an info string.
 */
using System.Collections.Generic;

namespace PriceChecker;

public class classListaIlosciWWW
{
	public string order_id { get; set; }

	public List<classOrderProduct> order_product { get; set; }

	public string info { get; set; }
}
