namespace Velrimex.Configuration.Xml
{
    /// <summary>
    /// パラメータのデータ型を表現するインターフェイスです。
    /// </summary>
    public interface IParameterObject
    {
    }
}
