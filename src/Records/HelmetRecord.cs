using System;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.Helmet.Records
{
    /// <summary>
    /// A GPS report of a device, written by the device side of the system; the back end only reads it.
    /// </summary>
    public class HelmetRecord : Entity<Guid>
    {
        public string DeviceNo { get; set; }
        public long TripId { get; set; }
        public DateTime RecordTime { get; set; }
        public DateTime ServerTime { get; set; }
        public double Lng { get; set; }
        public double Lat { get; set; }
        public double Altitude { get; set; }
        public byte GpsState { get; set; }
        public int Hdop { get; set; }
        public int Direction { get; set; }
        public double Speed { get; set; }
        public double Temperature { get; set; }
        public byte Power { get; set; }
        public int Alarm { get; set; }
        public Guid ClientId { get; set; }
    }
}
