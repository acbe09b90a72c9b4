/*
 * Shows device parameters as an editable three-column grid of ID, name and input value. Initialize
 * builds one row per DeviceParameter, with a text or combo input cell, and greys out cells that
 * cannot be edited. Input edits are type-checked during validation, and validated or changed
 * events are raised again carrying the row's parameter ID. WriteToString and Write serialize the
 * editable values to Shift_JIS XML as a DeviceInfoValue. Read and ReadFromString put such values
 * back into the cells with matching IDs. Initialize must run before the other members that use
 * DeviceInfo or the ID column.
 */
using Velrimex.Configuration.Xml;
using Velrimex.Message;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Velrimex.Configuration
{
	/// <summary>実験パラメータ設定の入力編集用DataGridViewです。</summary>
	public partial class DataGridView : UserControl
	{
		/// <summary>ID、名称、入力のデータ表示列の標識です。</summary>
		internal class ColumnIndex
		{
			/// <summary>
			/// These positions hold because Initialize adds exactly three columns in this order.
			/// </summary>
			public const int Id = 0;
			public const int Name = 1;
			public const int Input = 2;
		}

		/// <summary>
		/// <see cref="DataGridView.Columns"/>の間接参照版です。
		/// 取得したコレクションを追加・変更削除する機能はありませんが、
		/// 反復ループで使用される<see cref="Columns"/>ハンドラを返すので、
		/// foreachなどの用途にそのまま使用できます。
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public ReadOnlyCollection<DataGridViewColumn> ReadOnlyColumns
		{
			get
			{
				// A snapshot: columns added or removed later do not appear in the returned
				// collection.
				var buffer = new DataGridViewColumn[this.body.Columns.Count];
				this.body.Columns.CopyTo(buffer, 0);
				return new ReadOnlyCollection<DataGridViewColumn>(buffer);
			}
		}

		/// <summary>内部のDataGridViewの列コレクションです。</summary>
		private DataGridViewColumnCollection Columns
		{
			get
			{
				return this.body.Columns;
			}
		}

		/// <summary>
		/// <see cref="DataGridView.Rows"/>の間接参照版です。
		/// 取得したコレクションを追加・変更削除する機能はありませんが、
		/// 反復ループで使用される<see cref="DataGridView.Rows"/>ハンドラを返すので、
		/// foreachなどの用途にそのまま使用できます。
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public ReadOnlyCollection<DataGridViewRow> ReadOnlyRows
		{
			get
			{
				var buffer = new DataGridViewRow[this.body.Rows.Count];
				this.body.Rows.CopyTo(buffer, 0);
				return new ReadOnlyCollection<DataGridViewRow>(buffer);
			}
		}

		/// <summary>内部のDataGridViewの行コレクションです。</summary>
		private DataGridViewRowCollection Rows
		{
			get
			{
				return this.body.Rows;
			}
		}

		/// <summary>見えている分だけのDataGridViewの大きさを取得します。</summary>
		public Rectangle DataGridViewSize
		{
			get
			{
				// Hidden rows add nothing, so rows for parameters with Visible false do not count.
				// For example, a 20 px header and three visible 21 px rows give 20 + 63 + 2 = 85.
				int height = 0;
				foreach(DataGridViewRow row in body.Rows)
				{
					if(row.Visible)
					{
						height += row.Height;
					}
				}
				return new Rectangle(0, 0, Width, this.body.ColumnHeadersHeight + height + 2);
			}
		}

		/// <summary>
		/// コントロールの初期化時に、
		/// <para>編集によってデータが壊れないようにするイベント登録</para>
		/// <para>セルが編集完了した際のデータ化するイベント登録</para>
		/// を行います。
		/// </summary>
		public DataGridView()
		{
			InitializeComponent();

			// Mono creates the BindingContext on the first edit of a combo cell, and its rebind
			// ends that edit with the cell emptied: there it is created here, before any edit.
			if(Type.GetType("Mono.Runtime") != null)
			{
				GC.KeepAlive(BindingContext);
			}

			// 入力値が不正な場合に入力を不可にする
			body.CellValidating += (sender, e) =>
			{
				// Validation runs only when DeviceInfo is the same object seen at the previous
				// validating event. After Initialize swaps in a different DeviceInfo, the first
				// validation is skipped and the reference is synced below.
				if(DeviceInfo == ValidatingDeviceInfo)
				{
					CellValidating(sender, e);
				}
				ValidatingDeviceInfo = DeviceInfo;
			};

			// セルの変更を適応するとき
			body.CellValidated +=
				(sender, e) => CellEvent(sender, e, DeviceInfo, this, InputCellValidated);

			// 値が変更されたら、これを読む
			body.CellValueChanged +=
				(sender, e) => CellEvent(sender, e, DeviceInfo, this, InputCellValueChanged);
		}

		/// <summary>読み込んだDeviceInfoの参照を取得します。</summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public DeviceInfo ReadOnlyDeviceInfo
		{
			get
			{
				// The copy has its own parameter list, so changing that list leaves the grid's
				// list alone. The DeviceParameter objects themselves are shared.
				if(DeviceInfo == null)
				{
					return null;
				}
				return new DeviceInfo(DeviceInfo);
			}
		}

		/// <summary>
		/// ValidatingDeviceInfoがDeviceInfoと参照の一致を確認するために使用されます。
		/// </summary>
		private DeviceInfo ValidatingDeviceInfo { get; set; }

		/// <summary>読み込んだ機器情報</summary>
		private DeviceInfo DeviceInfo { get; set; }

		/// <summary>設定変更の検証が完了した後に発生します。</summary>
		[Browsable(true)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[Description("設定変更の検証が完了した後に発生します。")]
		public event EventHandler<DataGridViewCellEventArgs> InputCellValidated;

		/// <summary>設定変更時に発生します。</summary>
		[Browsable(true)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[Description("設定変更時に発生します。")]
		public event EventHandler<DataGridViewCellEventArgs> InputCellValueChanged;

		/// <summary>DataGridViewCellEventArgsに行の項目IDを追加した情報</summary>
		public class DataGridViewCellEventArgs : System.Windows.Forms.DataGridViewCellEventArgs
		{
			/// <summary>初期化子</summary>
			/// <param name="columnIndex">列インデックス</param>
			/// <param name="rowIndex">行インデックス</param>
			/// <param name="id">項目ID</param>
			public DataGridViewCellEventArgs(
				int columnIndex, int rowIndex, int id) : base(columnIndex, rowIndex)
			{
				this.ID = id;
			}

			/// <summary>初期化子</summary>
			/// <param name="parent">親の情報</param>
			/// <param name="id">項目ID</param>
			public DataGridViewCellEventArgs(
				System.Windows.Forms.DataGridViewCellEventArgs parent, int id) : this(parent.ColumnIndex, parent.RowIndex, id)
			{
			}

			/// <summary>項目ID</summary>
			public int ID { get; private set; }
		}

		/// <summary>セル情報とデバイス情報などからセルイベントハンドラを呼び出します。</summary>
		/// <param name="sender">発生元</param>
		/// <param name="e">セル情報</param>
		/// <param name="devinfo">デバイス情報</param>
		/// <param name="grid">入力用グリッドビューインスタンス</param>
		/// <param name="event_handler">ハンドラ</param>
		private static void CellEvent(
		  object sender,
		  System.Windows.Forms.DataGridViewCellEventArgs e,
		  DeviceInfo devinfo,
		  DataGridView grid,
		  EventHandler<DataGridViewCellEventArgs> event_handler)
		{
			// Events pass on only for input-column cells in real rows (header events have RowIndex
			// -1), and only after Initialize has supplied device info.
			const int just_input_column = ColumnIndex.Input;

			if(e.ColumnIndex == just_input_column && 0 <= e.RowIndex)
			{
				if(devinfo != null)
				{
					if(event_handler != null)
					{
						// The unboxing cast works because Initialize stores param.Id, an int, in
						// column 0.
						var id = (int)grid.Rows[e.RowIndex].Cells[0].Value;
						event_handler(sender, new DataGridViewCellEventArgs(e, id));
					}
				}
			}
		}

		/// <summary>コンボボックスは、制御-<see cref="System.Windows.Forms.Keys.F4"/>キーで展開する</summary>
		/// <param name="sender">発生元</param>
		/// <param name="e">イベント情報</param>
		private void body_CellEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// Entering any combo cell sends an F4 keystroke to the active window, which opens the
			// cell's dropdown.
			var combo = body.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewComboBoxCell;

			if(combo != null)
			{
				SendKeys.Send("{F4}");
			}
		}

		/// <summary>初期化処理を実行します。</summary>
		/// <param name="devinfo">機器情報</param>
		/// <param name="is_configurable">設定可能にするかどうか</param>
		public void Initialize(DeviceInfo devinfo, bool is_configurable)
		{
			// A null argument throws before any grid state changes.
			if(devinfo == null)
			{
				throw new ArgumentNullException("root_parameter");
			}

			// On the first call both references are set to the same object, so the first edit is
			// validated rather than skipped.
			if(DeviceInfo == null)
			{
				// DeviceInfoが無い場合ValidatingDeviceInfoもまた無いので、ここに挿入する。
				ValidatingDeviceInfo = devinfo;
			}
			DeviceInfo = devinfo;

			// Initialize Body
			body.Rows.Clear();

			// Initialize Columns
			Columns.Clear();
			// All three columns are text-box columns. The input cell of each row is replaced by
			// new_Cell, which may return a combo cell.
			Columns.AddRange
			(
			  new DataGridViewTextBoxColumn(),
			  new DataGridViewTextBoxColumn(),
			  new DataGridViewTextBoxColumn()
			);
			Columns[ColumnIndex.Id].HeaderText = "ID";
			Columns[ColumnIndex.Name].HeaderText = "名称";
			Columns[ColumnIndex.Input].HeaderText = "設定値";
			body.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			// ID and name size to their contents. The input column keeps the designer's Fill mode,
			// so it takes the remaining width.
			Columns[ColumnIndex.Id].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			Columns[ColumnIndex.Name].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			body.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

			// Rows follow the order of DeviceParameters, which DeviceInfo.Read sorts by Id.
			foreach(var param in DeviceInfo.DeviceParameters)
			{
				var row = new DataGridViewRow();
				row.Cells.AddRange(new DataGridViewTextBoxCell(), new DataGridViewTextBoxCell(),
					new_Cell(param, is_configurable));

				row.Cells[0].Value = param.Id;
				row.Cells[1].Value = param.Name;
				row.Cells[0].ReadOnly = row.Cells[1].ReadOnly = true;
				row.Visible = param.Visible;

				// && binds tighter than ||. A cell is locked when the parameter is ReadOnly, or
				// when neither the parameter nor the caller allows configuration. For example,
				// ReadOnly false, Configurable false and is_configurable true leave the cell
				// editable.
				if(param.ReadOnly || !param.Configurable && !is_configurable)
				{
					var cell = row.Cells[2];
					cell.ReadOnly = true;
					cell.Style.BackColor = Color.LightGray;
				}

				body.Rows.Add(row);
			}
		}

		/// <summary>入力値と型が一致するかを確認します。</summary>
		/// <param name="sender">発生元</param>
		/// <param name="e">イベント情報</param>
		private void CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			// The literal 2 is the same position as ColumnIndex.Input.
			const int just_input_column = 2;

			if(e.ColumnIndex == just_input_column)
			{
				// An empty input is always accepted, whatever the parameter's type.
				if((string)e.FormattedValue != string.Empty)
				{
					if(DeviceInfo != null)
					{
						var id = (int)body.Rows[e.RowIndex].Cells[ColumnIndex.Id].Value;
						var param = DeviceInfo.Find(id);

						if(param.ParameterType == ParameterType.Text)
						{
							var type = ((Xml.Text)param.Object).Type;

							// The type name is compared in lower case, so "Integer" matches
							// "integer". List parameters are never checked. An unknown type throws
							// NotSupportedException out of the validation event.
							switch(type.ToLower())
							{
							case "string":
								break;

							case "integer":
								int tmp_i;
								// Setting e.Cancel keeps focus in the cell until the value parses
								// or is cleared.
								if(!int.TryParse((string)e.FormattedValue, out tmp_i))
								{
									ErrorMessageBox.Show("整数しか入力できません。");
									e.Cancel = true;
								}
								break;

							case "decimal":
								decimal tmp_d;
								if(!decimal.TryParse((string)e.FormattedValue, out tmp_d))
								{
									ErrorMessageBox.Show("小数しか入力できません。");
									e.Cancel = true;
								}
								break;

							default:
								throw new NotSupportedException("未知の型 " + type + " が指定されています。");
							}
						}
					}
				}
			}
		}

		/// <summary>入力を行うセルを返します。</summary>
		/// <param name="id">項目ID</param>
		/// <returns>入力を行うセル</returns>
		public DataGridViewCell InputCellOf(int id)
		{
			// Linear scan that returns the first row whose ID matches. If none matches, it throws
			// ArgumentException.
			for(var i = 0; i < this.Rows.Count; i++)
			{
				if((int)this.Rows[i].Cells[ColumnIndex.Id].Value == id)
				{
					return this.Rows[i].Cells[ColumnIndex.Input];
				}
			}

			throw new System.ArgumentException("識別子 " + id + " に対応するセルが見つかりません");
		}

		/// <summary>DataGridViewCellを作成して取得するメソッドです。</summary>
		/// <param name="p">パラメータ</param>
		/// <param name="is_configurable">設定可能にするかどうか</param>
		/// <returns>作成したDataGridViewCell</returns>
		private static DataGridViewCell new_Cell(DeviceParameter p, bool is_configurable)
		{
			// Without is_configurable, every input cell is a plain empty text cell, whatever the
			// parameter's type, and no default is shown.
			if(is_configurable)
			{
				switch(p.ParameterType)
				{
				case ParameterType.Text:
				{
					var cell = new DataGridViewTextBoxCell();
					var text = (Xml.Text)p.Object;

					if(text.Default != null)
					{
						cell.Value = text.Default;
					}

					return cell;
				}

				case ParameterType.List:
				{
					var cell = new DataGridViewComboBoxCell();
					var text = (List)p.Object;

					cell.Items.AddRange(text.Items.ToArray());
					// List.Default is an index into Items, and the cell shows the string at that
					// index. An index outside Items throws ArgumentOutOfRangeException.
					cell.Value = cell.Items[text.Default];

					return cell;
				}
				default:
					throw new NotSupportedException("\"" + p.ParameterType + "\" is not suport type.");
				}
			}

			return new DataGridViewTextBoxCell();
		}

		/// <summary>FromStringの内容を指定したパスへ出力します。</summary>
		/// <param name="filepath">出力するファイル名</param>
		public void Write(string filepath)
		{
			var str = WriteToString();

			// The file is overwritten (append is false) and encoded in Shift_JIS.
			using(var sw = new StreamWriter(filepath, false, Velrimex.Text.Encoding.Shift_JIS))
			{
				sw.Write(str);
			}
		}

		/// <summary>FromStringの内容を文字列で出力します。</summary>
		/// <returns>文字列</returns>
		public string WriteToString()
		{
			var list = new List<DeviceParameterValue>();

			for(var i = 0; i < Rows.Count; i++)
			{
				var param =
				  DeviceInfo.DeviceParameters.Find((p) => { return p.Id == (int)Rows[i].Cells[0].Value; });

				// Read-only parameters are left out, but hidden ones that are not read-only are
				// written. An empty cell becomes an empty string.
				if(!param.ReadOnly)
				{
					var value = (string)Rows[i].Cells[2].Value;
					list.Add(new DeviceParameterValue((int)Rows[i].Cells[0].Value, value == null ? string.Empty : value));
				}
			}

			// DeviceInfoValue parses the version string as a decimal, so a version that is not
			// numeric throws FormatException here.
			var root_params = new DeviceInfoValue(DeviceInfo.Id, DeviceInfo.Version, list);

			var xsr = new System.Xml.Serialization.XmlSerializer(root_params.GetType());

			// XmlSerializer takes the declared encoding from the writer, so the XML header names
			// Shift_JIS rather than UTF-16.
			using(var ms = new StringWriteShift_JIS())
			{
				xsr.Serialize(ms, root_params);

				return ms.ToString();
			}
		}

		/// <summary>文字コードを<see cref="Velrimex.Text.Encoding.Shift_JIS"/>で固定したStringWriter。</summary>
		private class StringWriteShift_JIS : System.IO.StringWriter
		{
			/// <summary>文字コードを<see cref="Velrimex.Text.Encoding.Shift_JIS"/>で固定したStringWriter。</summary>
			public override System.Text.Encoding Encoding => Velrimex.Text.Encoding.Shift_JIS;
		}

		/// <summary>実験パラメータ値を読み込みます。</summary>
		/// <param name="info">実験パラメータ情報</param>
		public void Read(DeviceInfoValue info)
		{
			foreach(var param in info.DeviceParameterValues)
			{
				// Each assignment raises CellValueChanged, and so InputCellValueChanged. An ID
				// missing from the grid throws ArgumentException, leaving earlier values already
				// set.
				InputCellOf(param.Id).Value = param.Value;
			}
		}

		/// <summary>実験パラメータを読み込みます。</summary>
		/// <param name="filepath">ファイル名</param>
		public void Read(string filepath)
		{
			using(var read = new StreamReader(filepath, Velrimex.Text.Encoding.Shift_JIS))
			{
				ReadFromString(read.ReadToEnd());
			}
		}

		/// <summary>文字列から読み込みます。</summary>
		/// <param name="buffer">文字列</param>
		public void ReadFromString(string buffer)
		{
			var ser =
			  XmlSerializer.Deserialize
			  <DeviceInfoValue>(Velrimex.Properties.Resources.DeviceInfoValue, buffer);

			Read(ser);
		}
	}
}
