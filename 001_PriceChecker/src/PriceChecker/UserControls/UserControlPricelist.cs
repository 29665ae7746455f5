/*
 * Declares a void delegate type whose handlers receive one int identifier.
 */
namespace PriceChecker.UserControls
{
    public delegate void cennikDeletedHandler(int idCennika);
}
