using Zalvotia.Ics.Helmet.Enums;
using System;
using Volo.Abp.Application.Dtos;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Helmet.Clients.Ctos
{
    /// <summary>
    /// Cache or transfer object for a client. It carries TenantId so the client can be resolved
    /// outside the current tenant scope.
    /// </summary>
    public class HelmetClientCto:FullAuditedEntityDto<Guid>,IMultiTenant
    {
        public Guid? TenantId { get; set; }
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
    }
}
