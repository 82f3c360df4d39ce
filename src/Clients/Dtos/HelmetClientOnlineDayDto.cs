/*
 * Output form of a client's Day record, keyed by a Guid entity Id.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Helmet.Clients.Dtos;

[Serializable]
public class HelmetClientOnlineDayDto:EntityDto<Guid>
{
    public Guid ClientId { get; set; }
    public int Day { get; set; }
}
