/*
 * Stored as its number; saving or loading an undeclared value such as 7 throws ProtoException.
 */
namespace Shop
{
    public enum Currency
    {
        Token = 0,
        Coin = 1,
        RealMoney = 2,
        VideoAD = 3
    }
}
