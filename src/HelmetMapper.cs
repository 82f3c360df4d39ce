using Riok.Mapperly.Abstractions;
using Zalvotia.Ics.Helmet.Areas;
using Zalvotia.Ics.Helmet.Areas.Dtos;
using Zalvotia.Ics.Helmet.Clients;
using Zalvotia.Ics.Helmet.Clients.Dtos;

namespace Zalvotia.Ics.Helmet
{
    /// <summary>
    /// Maps the entities to their DTOs and the create and update inputs onto the entities.
    /// </summary>
    [Mapper(RequiredMappingStrategy = RequiredMappingStrategy.None)]
    public partial class HelmetMapper
    {
        public partial TTarget Map<TTarget>(object source);

        public partial HelmetAreaDto Map(HelmetArea source);
        public partial void Map(CreateUpdateHelmetAreaDto source, HelmetArea target);

        public partial HelmetClientSettingDto Map(HelmetClientSetting source);
        public partial void Map(CreateUpdateHelmetClientSettingDto source, HelmetClientSetting target);
    }
}
