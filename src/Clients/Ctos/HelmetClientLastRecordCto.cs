/*
 * Wraps one HelmetRecordDto as a client's latest record.
 */
using Zalvotia.Ics.Helmet.Records.Dtos;

namespace Zalvotia.Ics.Helmet.Clients.Ctos
{
    public class HelmetClientLastRecordCto
    {
        public HelmetRecordDto Record { get; set; }
    }
}
