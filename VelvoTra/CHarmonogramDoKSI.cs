/*
 * Plain data holder pairing a quarter and year with an amount.
 */
namespace VelvoTra
{

    public class CHarmonogramDoKSI
    {
        public sbyte KWARTAL;
        public int ROK;
        public decimal WARTOSC;
    }
}
