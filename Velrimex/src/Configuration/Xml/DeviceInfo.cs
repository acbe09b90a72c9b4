/*
 * XML-serializable definitions of a device's parameters. DeviceInfo holds the device Id, Version
 * and a list of DeviceParameter. Each parameter carries its flags, display name, command name and
 * a Text or List object. XmlChoiceIdentifier ties that object's element name to ParameterType when
 * reading and when writing. Read deserializes through the project helper with a schema resource
 * and sorts by Id. Write uses the standard XmlSerializer in Shift_JIS. Id lookups come in two
 * kinds, throwing or returning null, and FindMismatchID checks saved values against these
 * definitions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Velrimex.Configuration.Xml
{
	/// <summary>実験パラメータの一式を表します。</summary>
	[XmlRoot("DeviceInfo")]
	public class DeviceInfo
	{
		/// <summary>初期化子</summary>
		public DeviceInfo()
		{
			// Gives a new instance an empty list rather than null.
			DeviceParameters = new List<DeviceParameter>();
		}
		/// <summary>初期化子</summary>
		/// <param name="p">内容をコピーし、初期化します。</param>
		public DeviceInfo(DeviceInfo p) : this()
		{
			Id = p.Id;
			Version = p.Version;
			// The parameter list is copied, so adding, removing or sorting on the copy leaves the
			// original alone. The DeviceParameter objects in it are the same as the grid's.
			DeviceParameters = new List<DeviceParameter>(p.DeviceParameters);
		}

		/// <summary>機器ID</summary>
		[XmlAttribute("Id")]
		public string Id { get; set; }

		/// <summary>バージョン</summary>
		[XmlAttribute("Version")]
		public string Version { get; set; }

		/// <summary>実験パラメータ一式</summary>
		[XmlElement("DeviceParameter")]
		public List<DeviceParameter> DeviceParameters { get; set; }

		/// <summary>実験パラメータ情報を取得します。</summary>
		/// <param name="id">項目ID</param>
		/// <returns>実験パラメータ</returns>
		private DeviceParameter ParameterOf(int id)
		{
			// The first parameter with the Id wins, so later duplicates are never reached.
			var parameter = DeviceParameters.Find(p => p.Id == id);
			if(parameter != null)
			{
				return parameter;
			}
			else
			{
				// IsReadOnly and IsConfigurable throw here for an unknown Id, unlike Find.
				throw new System.ArgumentException("Parameter was not found", "id");
			}
		}

		/// <summary>読み込み専用かどうかを取得します。</summary>
		/// <param name="id">項目ID</param>
		/// <returns>読み込み専用かどうか</returns>
		public bool IsReadOnly(int id)
		{
			return ParameterOf(id).ReadOnly;
		}

		/// <summary>変更可能かどうかを取得します。</summary>
		/// <param name="id">項目ID</param>
		/// <returns>変更可能かどうか</returns>
		public bool IsConfigurable(int id)
		{
			return ParameterOf(id).Configurable;
		}

		/// <summary>パラメーターを検索します。</summary>
		/// <param name="id">項目ID</param>
		/// <returns>見つかった場合は、IDに対応したDeviceParameterを返す。
		/// 見つからなかった場合は、nullを返す。 </returns>
		public DeviceParameter Find(int id)
		{
			// Returns null for an unknown Id. Callers must check the result.
			return DeviceParameters.Find((p) => { return p.Id == id; });
		}

		/// <summary>読み込みます。</summary>
		/// <param name="xml">XmlSerializer形式の読み込み元ファイル</param>
		/// <returns>実験パラメータ一式</returns>
		public static DeviceInfo ReadFromFile(string xml)
		{
			using(var reader = new StreamReader(xml, Velrimex.Text.Encoding.Shift_JIS))
			{
				return Read(reader.ReadToEnd());
			}
		}

		/// <summary>読み込みます。</summary>
		/// <param name="stream">古い形式の読み込み元ファイルの中身</param>
		/// <returns>実験パラメータ一式</returns>
		public static DeviceInfo Read(string stream)
		{
			string schema = Velrimex.Properties.Resources.DeviceInfo;
			var xml = XmlSerializer.Deserialize<DeviceInfo>(schema, stream);
			// Sorts ascending by Id; for example 5, 2, 9 becomes 2, 5, 9. List.Sort is unstable,
			// so parameters with equal Ids may end up in any order.
			xml.DeviceParameters.Sort((lhs, rhs) => lhs.Id - rhs.Id);
			return xml;
		}

		/// <summary>書き込みます。</summary>
		/// <param name="xml">書き込み先ファイル名</param>
		public void Write(string xml)
		{
			// No schema check is made on writing, and ParameterType chooses whether Object is
			// written as Text or List.
			var serializer = new System.Xml.Serialization.XmlSerializer(typeof(DeviceInfo));

			using(var sw = new StreamWriter(xml, false, Velrimex.Text.Encoding.Shift_JIS))
			{
				serializer.Serialize(sw, this);
			}
		}

		/// <summary>ファイル名の情報が齟齬がないかを確認します。</summary>
		/// <param name="infovalue">読み込んだ内容</param>
		/// <returns>実験パラメータの項目IDが現在の物と違った物はその項目,
		/// 一致しないものが無い場合は-1を返します。</returns>
		public int FindMismatchID(DeviceInfoValue infovalue)
		{
			// A different device Id throws ArgumentException. Otherwise the values are checked in
			// their own order, and the first Id with no definition is returned. For example,
			// definitions 1, 2, 3 and values 1, 4 return 4. No values, or all known, return -1.
			if(this.Id == infovalue.Id)
			{
				foreach(var value in infovalue.DeviceParameterValues)
				{
					var index = DeviceParameters.FindIndex((p) => { return p.Id == value.Id; });
					if(-1 == index)
					{
						return value.Id;
					}
				}

				return -1;
			}

			throw new ArgumentException("DeviceInfo ID was mismatched.");
		}
	}

	/// <summary>実験のパラメータを操作します。</summary>
	[XmlRoot("DeviceParameter")]
	public class DeviceParameter
	{
		/// <summary>ID</summary>
		[XmlAttribute("Id")]
		public int Id { get; set; }

		/// <summary>画面に表示するかどうかを取得します。</summary>
		[XmlAttribute("Visible")]
		public bool Visible { get; set; }

		/// <summary>読み込み専用かどうかを取得します。</summary>
		[XmlAttribute("ReadOnly")]
		public bool ReadOnly { get; set; }

		/// <summary>Configを読んで動的設定が可能かどうかを取得します。</summary>
		[XmlAttribute("Configurable")]
		public bool Configurable { get; set; }

		/// <summary>表示する名称</summary>
		[XmlElement("Name")]
		public string Name { get; set; }

		/// <summary>通信時に使用するコマンド名</summary>
		[XmlElement("Command")]
		public string Command { get; set; }

		/// <summary>パラメータのデータ型</summary>
		[XmlChoiceIdentifier("ParameterType")]
		[XmlElement("Text", typeof(Text))]
		[XmlElement("List", typeof(List))]
		public object Object { get; set; }

		/// <summary>実験パラメータの型</summary>
		[XmlIgnore]
		public ParameterType ParameterType { get; set; }
	}
}
