using Zalvotia.Ics.Helmet.Enums;
using System;

namespace Zalvotia.Ics.Helmet.Clients.Dtos
{
    /// <summary>
    /// Shared by create and update. A null SettingId leaves the client with no setting attached.
    /// </summary>
    [Serializable]
    public class CreateUpdateHelmetClientDto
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

        public HelmetClientType ClientType { get; set; }
    }
}
