namespace Zalvotia.Ics.Helmet.Localization
{
    /// <summary>
    /// Localization resource that names the helmet module's texts.
    /// </summary>
    public class HelmetResource
    {

    }
}
