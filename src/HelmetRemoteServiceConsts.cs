/*
 * Names for the module's remote service and its lower-case module name.
 */
namespace Zalvotia.Ics.Helmet
{
    public class HelmetRemoteServiceConsts
    {
        public const string RemoteServiceName = "Helmet";
        public const string ModuleName = "helmet";
    }
}
