using System;

namespace Zalvotia.Ics.Helmet.Clients.Dtos;

[Serializable]
public class CreateUpdateHelmetClientSettingDto
{
    /// <summary>
    /// 名称
    /// </summary>
    public string Name { get; set; }
    /// <summary>
    /// 实时上传时间间隔(秒)
    /// </summary>
    public int Interval { get; set; }
    /// <summary>
    /// 消息分组
    /// </summary>
    public Guid? MessageGroupId { get; set; }
    /// <summary>
    /// 备注
    /// </summary>
    public string Remark { get; set; }
}
