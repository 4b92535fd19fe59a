/*
 * Declares three status-bar behaviour options with fixed numeric values 0, 1 and 2.
 */
namespace ChartboostSDK {
    public enum CBStatusBarBehavior
    {
        Ignore = 0,
        RespectButtons = 1,
        Respect = 2
    }
}
