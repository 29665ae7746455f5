/*
 * Describes one entry of classListaFormularzyAPIIMC.Form, with nested type and status objects, a
 * rozrzut string map and a category string.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PriceChecker;

public class subclassimcForm
{
	private string kat;

	public int id { get; set; }

	public string nazwa { get; set; }

	public subclassimcTyp typ { get; set; }

	public string start { get; set; }

	public DateTime stop { get; set; }

	public string cats
	{
		get
		{
			return kat;
		}
		set
		{
			// A null value is stored as an empty string, and square brackets are stripped, so
			// "[1,2]" becomes "1,2". Until the setter runs, the getter returns null.
			if (value == null)
			{
				kat = "";
				return;
			}
			kat = value.ToString().Replace("[", "").Replace("]", "");
		}
	}

	public Dictionary<string, string> rozrzut { get; set; }

	public subclassimcStatusFormularza status_formularza { get; set; }

	public subclassimcStatusZamowienia status_zamowienia { get; set; }
}
