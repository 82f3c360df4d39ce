/*
 * An audited device entity whose ClientType decides, in the client and record services, whether
 * helmet or forklift permissions apply.
 */
using System;
using Volo.Abp.Domain.Entities.Auditing;
using Zalvotia.Ics.Helmet.Enums;

namespace Zalvotia.Ics.Helmet.Clients
{
    public class HelmetClient : FullAuditedAggregateRoot<Guid>
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public Guid? SettingId { get; set; }
        public string Remark { get; set; }
        public HelmetClientType ClientType { get; set; }
    }
}
