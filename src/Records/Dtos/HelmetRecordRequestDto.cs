/*
 * Query naming one client and a start and end time, all non-nullable.
 */
using System;

namespace Zalvotia.Ics.Helmet.Records.Dtos
{
    public class HelmetRecordRequestDto
    {
        public Guid ClientId { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
    }
}
