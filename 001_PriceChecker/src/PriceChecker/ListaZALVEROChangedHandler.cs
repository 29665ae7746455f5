namespace PriceChecker
{
    // Ten sam delegat jest w zdarzenia.cs, który jeszcze nie wchodzi do kompilacji; gdy wejdzie, ten plik
    // jest do usunięcia.
    public delegate void ListaZALVEROChangedHandler();
}
