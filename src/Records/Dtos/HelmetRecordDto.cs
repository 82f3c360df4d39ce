using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Helmet.Records.Dtos
{
    /// <summary>
    /// A single GPS report from a device. The numeric ranges given in the member summaries are the
    /// device's own encoding, and this type does not enforce them.
    /// </summary>
    [Serializable]
    public class HelmetRecordDto:EntityDto<Guid>
    {
        /// <summary>
        /// 设备号
        /// </summary>
        public string DeviceNo { get; set; }
        /// <summary>
        /// 行程Id
        /// </summary>
        public long TripId { get; set; }
        /// <summary>
        /// 记录时间
        /// </summary>
        public DateTime RecordTime { get; set; }
        /// <summary>
        /// 服务时间
        /// </summary>
        public DateTime ServerTime { get; set; }
        /// <summary>
        /// 经度
        /// </summary>
        public double Lng { get; set; }
        /// <summary>
        /// 纬度
        /// </summary>
        public double Lat { get; set; }
        /// <summary>
        /// 高度。单位：米
        /// </summary>
        public double Altitude { get; set; }
        /// <summary>
        /// GPS状态 0正常（已定位）1GPS未定位 2经度超限 3纬度超限 4海拔超限
        /// </summary>
        public byte GpsState { get; set; }
        /// <summary>
        /// 定位参与计算的卫星数
        /// </summary>
        public int Hdop { get; set; }

        /// <summary>
        /// 方向（0~360）North（0°)，East（90°),South(180°)，West(270°)
        /// </summary>        
        public int Direction { get; set; }
        /// <summary>
        /// 速度(km/h)
        /// </summary>
        public double Speed { get; set; }
        /// <summary>
        /// 温度
        /// </summary>
        public double Temperature { get; set; }
        /// <summary>
        /// 电量（0~7）
        /// </summary>
        public byte Power { get; set; }
        /// <summary>
        /// 报警标志位 
        /// </summary>
        public int Alarm { get; set; } 
        /// <summary>
        /// 客户端Id
        /// </summary>
        public Guid ClientId { get; set; }
    }
}
