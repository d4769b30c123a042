/*
 * Name, colour text and print flag are set only in the constructor, and the private setters keep
 * code outside the class from changing them afterwards.
 */
namespace PipeLine
{
    /// <summary>
    /// 图层定义：图层名、颜色(ACI 颜色号的文本)、是否打印
    /// </summary>
    public class Pipelay
    {
        public Pipelay(string layerName, string layerColor, bool layerPrint)
        {
            LayerName = layerName;
            LayerColor = layerColor;
            LayerPrint = layerPrint;
        }

        public string LayerName { get; private set; }

        public string LayerColor { get; private set; }

        public bool LayerPrint { get; private set; }
    }
}
