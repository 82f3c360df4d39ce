/*
 * An audited settings entity that the setting service reads and writes through the shared CRUD
 * base.
 */
using System;
using Volo.Abp.Domain.Entities.Auditing;

namespace Zalvotia.Ics.Helmet.Clients;

public class HelmetClientSetting : FullAuditedAggregateRoot<Guid>
{
    public string Name { get; set; }
    public int Interval { get; set; }
    public Guid? MessageGroupId { get; set; }
    public string Remark { get; set; }
}
