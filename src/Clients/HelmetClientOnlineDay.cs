using System;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.Helmet.Clients;

/// <summary>
/// Written by the device side of the system; the back end only reads it.
/// </summary>
public class HelmetClientOnlineDay : Entity<Guid>
{
    public Guid ClientId { get; set; }
    public int Day { get; set; }
}
