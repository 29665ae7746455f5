/*
 * Holds the "form" JSON object as a dictionary keyed by string, along with an info string.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace PriceChecker;

public class classListaFormularzyAPIIMC
{
	[JsonProperty("form")]
	public Dictionary<string, subclassimcForm> Form { get; set; }

	[JsonProperty("info")]
	public string Info { get; set; }

	/// <summary>
	/// Flattens the dictionary's values into a new list, or returns an empty list when Form is
	/// null; assignments to it are ignored.
	/// </summary>
	public List<subclassimcForm> FormList
	{
		get
		{
			try
			{
				if (Form != null)
				{
					return Form.Values.ToList();
				}
			}
			catch
			{
				return new List<subclassimcForm>();
			}
			return new List<subclassimcForm>();
		}
		set
		{
		}
	}
}
