/*
 * Defines kitchen printer kinds with fixed values, plus print channels that number themselves in
 * order after None = 0.
 */
namespace DORVOLIO.Models.Restaurant
{
    public enum CookPrinter
    {
        无 = 0,
        厨单 = 1,
        厨单I = 2,
        厨单II = 3,
    }

    public enum PrintChannel
    {
        None = 0,
        // 厨单通道
        A1,
        A2,
        A3,
        A4,
        A5,
        A6,
        A7,
        A8,
        A9,
        // 后厨通道
        B1,
        B2,
        B3,
        B4,
        B5,
        B6,
        B7,
        B8,
        B9,
    }
}
