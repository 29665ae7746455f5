/*
 * Declares void delegate types used as callbacks. Two sit at global namespace scope and the rest
 * sit in two PriceChecker namespaces.
 */
using System;
using PriceChecker.Okna.Pomocnicze;

public delegate void Completedelegate();
/// <summary>
/// The handler gets a percentage, and through the ref parameter it can set Cancel for the invoker
/// to read back.
/// </summary>
public delegate void ProgressChangeDelegate(double Persentage, ref bool Cancel);

namespace PriceChecker
{
    public delegate void ItemChangedHandler(ClassItemMEA item);
    public delegate void ItemZALVEROSelectedHandler(String _ean);
    public delegate void ItemZALVEROChangedHandler();
    public delegate void ListaZALVEROChangedHandler();
    public delegate void ItemChangedHandlerReapro(ClassItemREAPRO item, Int32 controlIndex);
}

namespace PriceChecker.Okna.Pomocnicze
{
    public delegate void SzukajButtonHandler(String tekst);
    public delegate void SzukajButtonNextHandler(String tekst);
}
