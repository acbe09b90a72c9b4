/*
 * Two parameter kinds, text and list, with fixed numeric values.
 */
namespace Velrimex.Configuration.Xml
{
    /// <summary>
    /// パラメータの種類を表現する列挙型です。
    /// </summary>
    public enum ParameterType
    {
        Text = 0,
        List = 1,
    }
}
