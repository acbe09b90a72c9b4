/*
 * Deserializes XML text into an object while validating it against an XSD schema given as text, so
 * a document that breaks the schema fails instead of producing an object. The file variant reads
 * the whole file with the given encoding and passes the text on.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Velrimex
{
    /// <summary>
    /// XMLインスペクタ
    /// 検査に引っ掛かったXMLはデシリアライズに失敗する
    /// </summary>
    public static class XmlSerializer {

        /// <summary>
        /// XMLスキーマを指定してXMLインスペクタを作成
        /// </summary>
        /// <param name="schema">スキーマ情報</param>
        /// <param name="stream">XML文字列</param>
        /// <returns>デシリアライズしたオブジェクト</returns>
        public static Type Deserialize<Type>(string schema, string stream) {
            XmlReaderSettings settings = new XmlReaderSettings();
            // A null target namespace takes the namespace declared in the schema itself.
            settings.Schemas.Add(null, XmlReader.Create(new StringReader(schema)));
            // スキーマチェックを行いながらXmlを読み込む
            settings.ValidationType = ValidationType.Schema;

            using (TextReader sreader = new StringReader(stream)) {
                using (XmlReader reader = XmlReader.Create(sreader, settings)) {
                    // Type here is the generic parameter, not System.Type, so the serializer is
                    // built for the caller's type.
                    System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(Type));
                    // シリアライズして返す
                    return (Type)serializer.Deserialize(reader);
                }
            }
        }

        /// <summary>
        /// 指定パスのXMLを読みこんで、スキーマを指定してXMLインスペクタを作成
        /// </summary>
        /// <param name="schema">スキーマ情報</param>
        /// <param name="filepath">ファイルパス</param>
        /// <returns>デシリアライズしたオブジェクト</returns>
        public static Type DeserializeFromFile<Type>(string schema, string filepath, System.Text.Encoding enc) {
            using (StreamReader stream = new StreamReader(filepath, enc)) {
                // The text is already decoded, so an encoding named in the XML declaration does
                // not change how the file is read.
                return Deserialize<Type>(schema, stream.ReadToEnd());
            }
        }

    }
}
