/*
 * Mapperly generates the bodies of these partial methods at build time.
 * RequiredMappingStrategy.None leaves unmatched members on either side alone instead of reporting
 * them.
 */
using System.Linq;
using Riok.Mapperly.Abstractions;
using Zalvotia.Ics.Helmet.Areas;
using Zalvotia.Ics.Helmet.Areas.Dtos;
using Zalvotia.Ics.Helmet.Clients;
using Zalvotia.Ics.Helmet.Clients.Dtos;
using Zalvotia.Ics.Helmet.Records;
using Zalvotia.Ics.Helmet.Records.Dtos;

namespace Zalvotia.Ics.Helmet
{
    /// <summary>
    /// Maps the entities to their DTOs and the create and update inputs onto the entities.
    /// </summary>
    [Mapper(RequiredMappingStrategy = RequiredMappingStrategy.None)]
    public partial class HelmetMapper
    {
        /// <summary>
        /// The generic form chooses one of the typed mappings below at run time from the source's
        /// type and TTarget; the read base's MapToDto calls it.
        /// </summary>
        public partial TTarget Map<TTarget>(object source);

        public partial HelmetAreaDto Map(HelmetArea source);
        public partial void Map(CreateUpdateHelmetAreaDto source, HelmetArea target);

        public partial HelmetClientSettingDto Map(HelmetClientSetting source);
        public partial void Map(CreateUpdateHelmetClientSettingDto source, HelmetClientSetting target);

        public partial HelmetClientDto Map(HelmetClient source);
        public partial void Map(CreateUpdateHelmetClientDto source, HelmetClient target);

        public partial HelmetClientOnlineDayDto Map(HelmetClientOnlineDay source);

        public partial HelmetRecordDto Map(HelmetRecord source);
        /// <summary>
        /// A queryable projection that becomes part of the SQL, so only the columns HelmetLngLatDto
        /// needs are read.
        /// </summary>
        public partial IQueryable<HelmetLngLatDto> Map(IQueryable<HelmetRecord> source);
    }
}
