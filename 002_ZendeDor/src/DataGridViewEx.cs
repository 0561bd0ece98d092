/*
 * Two configured WinForms list controls: a headerless, non-scrolling grid sized to a fixed row and
 * column count and optionally filled from tag/name records, and a checked list that pairs each
 * item with a tag and reports its state as a 16-bit mask or as an attribute string.
 */
namespace ZendeDor;

using System.Windows.Forms;
using System.Drawing;

public class DataGridViewEx : DataGridView
{
	/// <summary>
	/// The grid is one rowsize per row plus 3 pixels high, so 4 rows of 20 give 83 pixels, and
	/// every column is read-only unless editable is true.
	/// </summary>
	public DataGridViewEx(int rowsize, int location_x, int size_x, bool editable, int columns, int rows)
	{
		AllowUserToAddRows = false;
		AllowUserToDeleteRows = false;
		AllowUserToResizeRows = false;
		AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
		EditMode = DataGridViewEditMode.EditOnEnter;
		Location = new Point(location_x, 0);
		MultiSelect = false;
		ColumnHeadersVisible = false;
		RowHeadersVisible = false;
		RowTemplate.Height = rowsize;
		RowTemplate.Resizable = DataGridViewTriState.False;
		// Mono draws a cell's text only when a whole line fits inside the cell's padding; the first
		// row is a pixel shorter there
		DefaultCellStyle.Padding = new Padding(0, -3, 0, -3);
		ScrollBars = ScrollBars.None;
		SelectionMode = DataGridViewSelectionMode.CellSelect;
		ShowCellToolTips = false;
		ShowEditingIcon = false;
		Size = new Size(size_x, rows * rowsize + 3);

		for (int i = 0; i < columns; i++)
		{
			Columns.Add(new DataGridViewTextBoxColumn
			{
				HeaderText = "",
				Name = "Column" + i.ToString(),
				ReadOnly = !editable,
				Resizable = DataGridViewTriState.False,
				SortMode = DataGridViewColumnSortMode.NotSortable
			});
		}

		_ = Rows.Add(rows);
	}

	/// <summary>
	/// The column count comes from the first record's names, or 1 if they are null, so items must
	/// be non-empty and later records need at least that many names; a record with null names fills
	/// its row with empty strings.
	/// </summary>
	public DataGridViewEx(int rowsize, int location_x, int size_x, bool editable, RegDataText[] items) :
		this( rowsize, location_x, size_x, editable, items[0].names == null ? 1 : items[0].names.Length, items.Length )
	{
		int nrows = items.Length;
		int ncols = items[0].names == null ? 1 : items[0].names.Length;

		for ( int row = 0; row < nrows; row++ )
		{
			Rows[row].HeaderCell.Value = items[row].tag;
			for ( int col = 0; col < ncols; col++ )
			{
				Rows[row].Cells[col].Value = items[row].names == null ? "" : items[row].names[col];
			}
		}
	}

	public struct RegDataText
	{
		public string tag;
		public string[] names;
		public RegDataText(string t, string[] n) {
			tag = t;
			names = n;
		}
	}
}

/// <summary>
/// Checked list with multicell binary int interface and tagged xml features
/// </summary>
public class CheckedListBoxEx : CheckedListBox
{
	private readonly string[] tags;

	public CheckedListBoxEx(params (string, string)[] items)
	{
		BackColor = System.Drawing.SystemColors.Control;
		BorderStyle = BorderStyle.None;
		CheckOnClick = true;
		Dock = DockStyle.Fill;
		Location = new Point(0, 0);
		TabIndex = 0;

		var n = items.Length;
		tags = new string[n];
		for ( int i = 0; i < items.Length; i++ )
		{
			tags[i] = items[i].Item1;
			Items.Add(items[i].Item2);
		}
	}
	/// <summary>
	/// Bit i of the parsed number checks item i, so "5" checks items 0 and 2; text that is not a
	/// valid ushort clears every item.
	/// </summary>
	public void Set(string value)
	{
		ushort sum = ushort.TryParse(value, out var c) ? c : (ushort)0;
		for ( int i=0; i < Items.Count; i++ )
		{
			SetItemChecked(i, (sum & 1) != 0);
			sum >>= 1;
		}
	}
	public void Set(ushort bitmask)
	{
		for ( int i = 0; i < Items.Count; i++ )
		{
			SetItemChecked(i, (bitmask & 1) != 0);
			bitmask >>= 1;
		}
	}
	/// <summary>
	/// Item i adds 1 &lt;&lt; i, the inverse of Set, so checked items 0 and 2 give 5.
	/// </summary>
	public ushort Get()
	{
		ushort bitmask = 0;
		for ( int i = 0; i < Items.Count; i++ )
		{
			if ( GetItemChecked(i) ) bitmask |= (ushort)(1 << i);
		}
		return bitmask;
	}
	/// <summary>
	/// Get tagged value (multiple)
	/// </summary>
	public string GetAttr()
	{
		// Each checked item appends a space and tag='1', giving for example " a='1' b='1'"; with
		// nothing checked the result is an empty string.
		var attrs = "";
		for ( int i = 0; i < Items.Count; i++ )
		{
			if ( GetItemChecked(i) )
				attrs += $" {tags[i]}='1'";
		}
		return attrs;
	}
}
