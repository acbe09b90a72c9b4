/*
 * Value-side types for saved parameter settings. DeviceInfoValue is what the grid writes and reads
 * back: a device Id, a decimal Version and a list of Id/Value pairs. DeviceInfoValueFile pairs
 * such a set with its file path and takes its ID from the file name. Text and List are the objects
 * that DeviceParameter.Object holds: Text gives a default string, label text and the Type the grid
 * validates, and List gives the item strings and a default index. TextValue and ListValue are
 * Id/value records that cannot be changed after construction.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Velrimex.Configuration.Xml
{
  /// <summary>機器に設定するパラメータの一式を扱います。</summary>
  public class DeviceInfoValue
	{
    /// <summary>パラメータ値の並び</summary>
    public List<DeviceParameterValue> DeviceParameterValues = new List<DeviceParameterValue>();

    /// <summary>機器に設定するパラメータの一式を扱います。</summary>
    public DeviceInfoValue()
		{
        }

    /// <summary>機器に設定するパラメータの一式を扱います。</summary>
    /// <param name="id">機器ID</param>
    /// <param name="version">バージョン</param>
    /// <param name="values">パラメータ値</param>
    public DeviceInfoValue(string id, string version, List<DeviceParameterValue> values)
    {
      this.Id = id;
      // decimal.Parse uses the current culture. Null throws ArgumentNullException, and text that
      // is not numeric throws FormatException.
      this.Version = decimal.Parse(version);
      // The caller's list is stored as given, so later changes to that list show here. It also
      // replaces the empty list the field starts with.
      this.DeviceParameterValues = values;
    }

    /// <summary>ランプ機器ID</summary>
    public string Id { get; set; }

    /// <summary>バージョン</summary>
    public decimal Version { get; set; }
  }

  /// <summary>パラメータの値を扱います。</summary>
  public class DeviceParameterValue : IValueObject
  {
    /// <summary>パラメータの初期化を行いません。</summary>
    public DeviceParameterValue()
    {
    }

    /// <summary>パラメータの初期化を行います。</summary>
    /// <param name="id">項目ID</param>
    /// <param name="value">値</param>
    public DeviceParameterValue(int id, string value)
    {
      this.Id = id;
      this.Value = value;
    }

    /// <summary>項目ID</summary>
    public int Id { get; set; }

    /// <summary>パラメーターの値</summary>
    public string Value { get; set; }
  }

  /// <summary>機器に固有のパラメータを扱います。</summary>
  public class DeviceInfoValueFile
  {
    /// <summary>機器に固有のパラメータを扱います。</summary>
    /// <param name="filepath">機器に固有のパラメータを含むファイルパス</param>
    /// <param name="info">機器に固有のパラメータ</param>
    public DeviceInfoValueFile(string filepath, DeviceInfoValue info)
    {
      this.FilePath = filepath;
      this.Value = info;
    }

    /// <summary>機器に固有のパラメータを含むファイルパス</summary>
    public string FilePath { get; private set; }

    /// <summary>パラメータファイルから使用するID</summary>
    public string ID
    {
      get
            {
        // Only the file name counts, so "data/ABC.xml" gives "ABC". The folder and extension are
        // ignored.
        return Path.GetFileNameWithoutExtension(this.FilePath);
            }
        }

    /// <summary>実験パラメータ値</summary>
    public DeviceInfoValue Value { get; private set; }
  }

  /// <summary>文字状の実験のパラメータを操作します。</summary>
  [XmlRoot("Text")]
  public class Text : IParameterObject
  {
    /// <summary>デフォルト値</summary>
    [XmlAttribute("Default")]
    public string Default { get; set; }

    /// <summary>パラメータの値が始まる前に表示されるラベル文字列</summary>
    [XmlText]
    public string Value { get; set; }

    /// <summary>パラメータの値の書式を限定する。</summary>
    [XmlAttribute("Type")]
    public string Type { get; set; }
  }

  /// <summary>文字列の一覧から選択するパラメータのです。</summary>
  [XmlRoot("List")]
  public class List : IParameterObject
  {
    /// <summary>少なくとも一つの<see cref="Items"/>の、デフォルト項目を得る。</summary>
    [XmlAttribute("Default")]
    public int Default { get; set; }

    /// <summary>パラメータの値の一覧を得る。</summary>
    [XmlElement("Item")]
    public List<string> Items { get; set; }
  }

  /// <summary>値の項目です。</summary>
  public class TextValue : IValueObject
  {
    /// <summary>値の初期化を行います。</summary>
    /// <param name="id_">ID</param>
    /// <param name="value_">値</param>
    public TextValue(int id_, string value_)
    {
      this.Id = id_;
      this.Value = value_;
    }

    /// <summary>項目ID</summary>
    public int Id { get; private set; }

    /// <summary>実際に機器に送信する文字列。</summary>
    public string Value { get; private set; }
  }

  /// <summary>リスト型の値の項目です。</summary>
  public class ListValue : TextValue
  {
    /// <summary>値の初期化を行います。</summary>
    /// <param name="id_">項目ID</param>
    /// <param name="value_">実際に機器に送信する文字列。</param>
    /// <param name="item_">項目情報。</param>
    public ListValue(int id_, string value_, string item_)
          : base(id_, value_)
    {
      this.Item = item_;
    }

    /// <summary>リスト型の実験パラメータ。</summary>
    public string Item { get; private set; }
  }
}
