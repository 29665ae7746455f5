/*
 * Describes one order line inside classListaIlosciWWW.order_product. Every field, including ids,
 * counts and dates, is a string, so numeric use needs parsing, and an unset field stays null.
 */
namespace PriceChecker;

public class classOrderProduct
{
	public string id_order { get; set; }

	public string order_formID { get; set; }

	public string order_shopID { get; set; }

	public string order_productID { get; set; }

	public string order_count { get; set; }

	public string order_granted { get; set; }

	public string order_standID { get; set; }

	public string order_processed { get; set; }

	public string order_deliverylist { get; set; }

	public string order_deliverydate { get; set; }

	public string order_deleteapi { get; set; }
}
