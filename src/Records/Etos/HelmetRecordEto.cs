/*
 * Carries one record as plain settable properties with no logic or validation, so an unset string
 * stays null and unset numbers and times keep their defaults.
 */
using System;
namespace Zalvotia.Ics.Helmet.Records.Etos
{
    public class HelmetRecordEto
    {
        public String DeviceNo { get; set; }
        public Int64 TripId { get; set; }
        public DateTime RecordTime { get; set; }
        public DateTime ServerTime { get; set; }
        public Double Lng { get; set; }
        public Double Lat { get; set; }
        public Double Altitude { get; set; }
        /// <summary>
        /// Byte limits values to 0 through 255.
        /// </summary>
        public Byte GpsState { get; set; }
        public Int32 Hdop { get; set; }
        public Int32 Direction { get; set; }
        public Double Speed { get; set; }
        public Double Temperature { get; set; }
        public Byte Power { get; set; }
        public Int32 Alarm { get; set; }
    }
}
