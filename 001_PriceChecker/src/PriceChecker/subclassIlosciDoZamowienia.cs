/*
 * Maps each outer string key to an inner map of string keys to integers.
 */
using System.Collections.Generic;

namespace PriceChecker;

public class subclassIlosciDoZamowienia
{
	public Dictionary<string, Dictionary<string, int>> products { get; set; }
}
