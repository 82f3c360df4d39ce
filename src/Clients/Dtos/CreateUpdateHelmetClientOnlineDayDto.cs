/*
 * Input that pairs a client Id with a Day number for create or update.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.Helmet.Clients.Dtos;

[Serializable]
public class CreateUpdateHelmetClientOnlineDayDto
{

    public Guid ClientId { get; set; }
    public int Day { get; set; }
}
