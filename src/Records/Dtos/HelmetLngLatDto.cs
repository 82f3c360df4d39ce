/*
 * One timestamped longitude and latitude point, as returned by the record track list.
 */
using System;

namespace Zalvotia.Ics.Helmet.Records.Dtos;

[Serializable]
public class HelmetLngLatDto
{
    public DateTime RecordTime { get; set; }
    public double Lng { get; set; }
    public double Lat { get; set; }
}
