/*
 * Paged, sorted list query for client Day records, with optional client and Day fields.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Helmet.Clients.Dtos;

[Serializable]
public class HelmetClientOnlineDayGetListInput : PagedAndSortedResultRequestDto
{
    public Guid? ClientId { get; set; }
    public int? Day { get; set; }
}
