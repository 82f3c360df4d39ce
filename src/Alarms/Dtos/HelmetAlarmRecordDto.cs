using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Helmet.Alarms.Dtos
{
    [Serializable]
    public class HelmetAlarmRecordDto:EntityDto<Guid>
    {
        /// <summary>
        /// 时间
        /// </summary>
        public DateTime RecordTime { get; set; }
        /// <summary>
        /// 安全帽Id
        /// </summary>
        public Guid ClientId { get; set; }
        /// <summary>
        /// 安全帽名称
        /// </summary>
        public string ClientName { get; set; }
        /// <summary>
        /// 设备号
        /// </summary>
        public string DeviceNo { get; set; }
        /// <summary>
        /// 区域Id
        /// </summary>
        public Guid AreaId { get; set; }
        /// <summary>
        /// 区域名称
        /// </summary>
        public string AreaName { get; set; }
        /// <summary>
        /// 经度
        /// </summary>
        public double Lng { get; set; }
        /// <summary>
        /// 纬度
        /// </summary>
        public double Lat { get; set; }
    }
}
