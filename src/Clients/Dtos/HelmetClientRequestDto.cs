using Zalvotia.Ics.Helmet.Enums;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Helmet.Clients.Dtos
{
    /// <summary>
    /// 客户端请求Dto
    /// </summary>
    public class HelmetClientRequestDto: PagedAndSortedResultRequestDto
    {
        /// <summary>
        /// 客户端类型
        /// </summary>
        public HelmetClientType ClientType { get; set; } = HelmetClientType.Helmet;
    }
}
