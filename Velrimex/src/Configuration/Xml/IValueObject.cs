namespace Velrimex.Configuration.Xml
{
    /// <summary>
    /// Value object with an integer Id and its content as text.
    /// </summary>
    public interface IValueObject
    {
        /// <summary>
        /// IDを取得します。
        /// </summary>
        int Id {get; }
        /// <summary>
        /// 値オブジェクトの内容を文字列で取得します。
        /// </summary>
        string Value { get; }
    }
}
