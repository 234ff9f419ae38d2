/*
 * With only Type set to Token it saves as the two bytes 08 00; zero Amount and null RealPriceID
 * add nothing.
 */
namespace Shop
{
    public class Price
    {
        public Currency Type;
        public int Amount;
        public string RealPriceID;
    }
}
