/*
 * An audited area entity: the area service's unpaged list sorts areas by Order, and its
 * GetMaxIndexAsynx returns the highest Index, or 0 when there are none.
 */
using System;
using Volo.Abp.Domain.Entities.Auditing;
using Zalvotia.Ics.Helmet.Enums;

namespace Zalvotia.Ics.Helmet.Areas
{
    public class HelmetArea : FullAuditedAggregateRoot<Guid>
    {
        public string Name { get; set; }
        public int Index { get; set; }
        public HelmetShape Shape { get; set; }
        public string ShapeData { get; set; }
        public int Order { get; set; }
        public string Remark { get; set; }
    }
}
