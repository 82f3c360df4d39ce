using System;
using Zalvotia.Ics.Helmet.Enums;

namespace Zalvotia.Ics.Helmet.Areas.Dtos
{
    /// <summary>
    /// Shape and ShapeData travel together, and the way ShapeData is read depends on Shape.
    /// </summary>
    [Serializable]
    public class CreateUpdateHelmetAreaDto
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 索引号
        /// </summary>
        public int Index { get; set; }
        /// <summary>
        /// 形状
        /// </summary>
        public HelmetShape Shape { get; set; }
        /// <summary>
        /// 形状数据
        /// </summary>
        public string ShapeData { get; set; }
        /// <summary>
        /// 排序号
        /// </summary>
        public int Order { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
    }
}
