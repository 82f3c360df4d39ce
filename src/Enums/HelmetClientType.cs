/*
 * Picks forklift or helmet permissions; Helmet, value 0, is the default.
 */
namespace Zalvotia.Ics.Helmet.Enums
{
    public enum HelmetClientType
    {
        Helmet,
        Forklift
    }
}
