/*
 * Holds one table row as text plus its crossing point; the constructor sets every text field to an
 * empty string so none starts null, while Intersec stays null until assigned.
 */
namespace PipeLine
{
    /// <summary>
    /// 交叉管线统计表的一行
    /// </summary>
    public class JcgxXdata
    {
        public JcgxXdata()
        {
            Xh = "";
            LiCheng = "";
            GuanXianLeiXing = "";
            BiaoGaoLeiXing = "";
            BiaoGao = "";
            GuanJing = "";
            BeiZhu = "";
        }

        //序号
        public string Xh { get; set; }

        //里程
        public string LiCheng { get; set; }

        //管线类型
        public string GuanXianLeiXing { get; set; }

        //标高类型
        public string BiaoGaoLeiXing { get; set; }

        //标高
        public string BiaoGao { get; set; }

        //管径
        public string GuanJing { get; set; }

        //备注
        public string BeiZhu { get; set; }

        //交点
        public IntersectionPoint3D Intersec { get; set; }
    }
}
