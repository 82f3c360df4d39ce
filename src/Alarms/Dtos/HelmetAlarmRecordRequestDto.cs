/*
 * Query input for paged, sorted alarm record lists, with optional client and start and end time
 * fields.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Helmet.Alarms.Dtos;

public class HelmetAlarmRecordRequestDto:PagedAndSortedResultRequestDto
{
    public Guid? ClientId { get; set; }
    public DateTime? StartTime { get; set; }
    public DateTime? EndTime { get; set; }
}
