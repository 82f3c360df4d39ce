using Zalvotia.Ics.Helmet.Enums;
using Zalvotia.Ics.Helmet.Records.Dtos;
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Helmet.Clients.Dtos
{
    [Serializable]
    public class HelmetClientDto : FullAuditedEntityDto<Guid>
    {
        /// <summary>
        /// 代码
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 客户端设置Id
        /// </summary>
        public Guid? SettingId { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 客户端类型
        /// </summary>
        public HelmetClientType ClientType { get; set; }
        /// <summary>
        /// 最近记录信息
        /// </summary>
        public HelmetRecordDto LastRecord { get; set; }
    }
}
