/*
 * Builds a settings page of 19 rows, each a labelled check box beside a panel that holds the
 * editor for one device setting, and moves values between those editors and the Key-indexed
 * storage inherited from Setup. The editor type for each row (plain combo, tax-base combo, radio
 * pair, check-box pair or numeric triple) is chosen from the key's position in the Key order. Each
 * editor's change handler ticks its row's check box, and ControlsToValues stores values only for
 * ticked rows, writing -1 for the others. ControlsClearAll and ValuesToControls raise _suppress
 * while they write, so their own changes tick nothing.
 */
namespace ZendeDor;

using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

//===================================================== SetupDevice (Panels) ===
//	Configureation page with color panels

public sealed class SetupDevice : Setup
{
	/// <summary>
	/// Number of rows; each per-row array holds this many entries, while _control_text holds one
	/// fewer and is read only by rows that use an option list.
	/// </summary>
	public const int Count = 19;

	private readonly string[] _check_text = [
		"Скорость COM порта",
		"Скорость принтера",
		"Модель принтера",
		"Положение QR кода",
		"Разделитель",
		"Округление итога",
		"Часовая зона",
		"СНО по умолчанию",
		"Ширина",
		"Шрифт",
		"Текст рядом с QR",
		"Отрезка чека",
		"Сигнал конца бумаги",
		"Печать авто-теста",
		"К-во покупок в чеке",
		"Предв.печать шапки",
		"Фиск.данные в чеке",
		"Открыть ящик",
		"Денежный ящик"
	];

	/// <summary>
	/// Also serves as one entry of _control_text, so the time-zone combo shows these same strings.
	/// </summary>
	public static readonly string[] TimeZone_text = [
		"1 (UTC+2) Калининград",
		"2 (UTC+3) Москва, СПб",
		"3 (UTC+4) Самара",
		"4 (UTC+5) Екатеринбург",
		"5 (UTC+6) Омск",
		"6 (UTC+7) Новосибирск",
		"7 (UTC+8) Иркутск",
		"8 (UTC+9) Чита",
		"9 (UTC+10) Владивосток",
		"10 (UTC+11) Магадан",
		"11 (UTC+12) Камчатка"
	];

	/// <summary>
	/// Option texts per row in Key order; for radio and check pairs, entry 0 labels Yes or One and
	/// entry 1 labels No or Two.
	/// </summary>
	private static readonly string[][] _control_text = [
		["115200", "57600", "38400", "19200", "14400", "9600"],
		["115200", "57600", "38400", "19200", "14400", "9600"],
		["Без принтера", "Solrerex RP-809", "Solrerex F80", "N/A"],
		["Слева", "По центру", "Справа"],
		["Нет", "Символы (-)", "Линия"],
		["0.00", "0.10", "0.50", "1.00"],
		TimeZone_text,
		["СНО", "УСН доход", "УСН доход-расход", "ЕНВД", "ЕСХН", "Патент"],
		["80 мм", "57 мм"],
		["A", "B"],
		["Да", "Нет"],
		["Да", "Нет"],
		["Да", "Нет"],
		["Да", "Нет"],
		["Да", "Нет"],
		["Да", "Нет"],
		["Внизу", "Вверху"],
		["Нал", "Безнал"]
	];

	private readonly Panel[] _panels = new Panel[Count];
	private readonly Panel[] _datapanels = new Panel[Count];
	private readonly CheckBox[] _checks = new CheckBox[Count];
	/// <summary>
	/// Holds a ComboBox, ComboBoxTaxBase, RadioPair, CheckBoxPair or NumericTriple per row, so
	/// readers must cast by the same key ranges the constructor used.
	/// </summary>
	private readonly object[] _controls = new object[Count];
	public IReadOnlyList<Panel> Panels => _panels;
	public IReadOnlyList<Panel> DataPanels => _datapanels;
	public IReadOnlyList<CheckBox> Checks => _checks;
	public IReadOnlyList<object> Controls => _controls;
	public TableLayoutPanel TableLayoutPanel1 => _TableLayoutPanel;

	private readonly TableLayoutPanel _TableLayoutPanel;	// Embedding container
	/// <summary>
	/// True while code writes editor values, so the change handlers leave the row check boxes
	/// alone.
	/// </summary>
	private bool _suppress = false;

	public SetupDevice()
	{
		_TableLayoutPanel = new TableLayoutPanel
		{
			Size = new Size(325, 414),
			TabIndex = 0,
			Location = new Point(3, Count)
		};
		_TableLayoutPanel.SuspendLayout();
		_TableLayoutPanel.ColumnCount = 1;
		_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));

		for (int index = 0; index < Count; index++)
		{
			var code = (Key)index;
			// The pin row is taller because its editors sit below a 15-pixel caption line.
			int height = (code == Key.DrwPin) ? 36 : 21;

			// The outer panel holds the 145-pixel check box on the left and, from x 146, the
			// 175-pixel data panel that hosts the editor.
			var spanel = _panels[index] = new Panel
			{
				BackColor = ColorTheme.AltColor(index),
				BorderStyle = BorderStyle.None,
				Location = new Point(0, 0),
				Margin = new Padding(0),
				Name = $"SetupDev_panel{index}",
				Size = new Size(325, height),
				TabIndex = index
			};

			var dpanel = _datapanels[index] = new Panel
			{
				BackColor = ColorTheme.AltColor(index),
				BorderStyle = BorderStyle.FixedSingle,
				Location = new Point(146, 0),
				Margin = new Padding(0),
				Name = $"SetupDev_datapanel{index}",
				Size = new Size(175, height),
				TabIndex = index
			};

			var check = _checks[index] = new()
			{
				BackColor = Color.Transparent,
				CheckAlign = ContentAlignment.MiddleRight,
				ImeMode = ImeMode.NoControl,
				Location = new Point(0, 0),
				Margin = new Padding(0),
				Name = $"SetupDev_check{index}",
				Size = new Size(145, height),
				TabIndex = index,
				Text = _check_text[index],
				TextAlign = ContentAlignment.MiddleRight
			};
			spanel.Controls.Add(check);
			spanel.Controls.Add(dpanel);

			// Absolute row heights keep each table row exactly as tall as its panel.
			_TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, height));
			_TableLayoutPanel.Controls.Add(spanel, 0, index);

			// Control definitions

			int idx = index;	// lambda expressions capture the referenced variable, not its current value
			if (code < Key.OptTaxBase)					// 7 combo boxes
			{
				var combo = new ComboBox
				{
					BackColor = ColorTheme.AltColor(index),
					DropDownStyle = ComboBoxStyle.DropDownList,
					FlatStyle = FlatStyle.Flat,
					Location = new Point(0, 0),
					Size = new Size(175, height),
					TabIndex = index,
				};
				combo.Items.AddRange(_control_text[index]);
				// Any selection change marks the row for saving unless _suppress is set; the
				// handlers on the other editor types below follow the same rule.
				combo.SelectedValueChanged += (s, e) =>
				{
					if (!_suppress) _checks[idx].Checked = true;
				};
				dpanel.Controls.Add(combo);
				_controls[index] = combo;
			}
			else if (code == Key.OptTaxBase)			// one taxbase ComboBox
			{
				var combo = new ComboBoxTaxBase
				{
					BackColor = ColorTheme.AltColor(index),
					DropDownStyle = ComboBoxStyle.DropDownList,
					FlatStyle = FlatStyle.Flat,
					Location = new Point(0, 0),
					Size = new Size(175, height),
					TabIndex = index,
				};
				combo.fillTaxes(false);
				combo.SelectedValueChanged += (s, e) =>
				{
					if (!_suppress) _checks[idx].Checked = true;
				};
				dpanel.Controls.Add(combo);
				_controls[index] = combo;
			}
			else if (code < Key.OptDrawer)				// 9 radio pair buttons
			{
				var rb = new RadioPair(index, height, _control_text[index]);
				rb.Yes.CheckedChanged += (s, e) =>
				{
					if (!_suppress) _checks[idx].Checked = true;
				};
				rb.AddTo(dpanel);
				_controls[index] = rb;
			}
			else if (code == Key.OptDrawer)				// 2 check pair buttons
			{
				var rb = new CheckBoxPair(index, height, _control_text[index]);
				rb.One.CheckedChanged += (s, e) =>
				{
					if (!_suppress) _checks[idx].Checked = true;
				};
				rb.Two.CheckedChanged += (s, e) =>
				{
					if (!_suppress) _checks[idx].Checked = true;
				};
				rb.AddTo(dpanel);
				_controls[index] = rb;
			}
			else if (code == Key.DrwPin)				// 3 numeric buttons
			{
				var num = new NumericTriple(index, height);
				num.Pin.ValueChanged += (s, e) =>
				{
					if (!_suppress) _checks[idx].Checked = true;
				};
				num.Rise.ValueChanged += (s, e) =>
				{
					if (!_suppress) _checks[idx].Checked = true;
				};
				num.Fall.ValueChanged += (s, e) =>
				{
					if (!_suppress) _checks[idx].Checked = true;
				};
				num.AddTo(dpanel);
				_controls[index] = num;
			}
		}

		ColorTheme.ApplyThemeTo(_panels);
		ColorTheme.ApplyThemeTo(_TableLayoutPanel);
		_TableLayoutPanel.ResumeLayout(false);
	}

	//------------------------------- Clear controls to default values (reset) ---
	//	* Reset al controls to default empty position (unchecked)
	//	* Used before loading new file and by RESET button handler

	public void ControlsClearAll()
	{
		// Raised first so the editor resets below tick nothing; the check boxes are then cleared
		// explicitly.
		_suppress = true;
		// Sets the fields without activating anything
		for (Key key = Key.ComBaudrate; key <= Key.OptDrawer; key++)
		{
			if (key < Key.OptTaxBase)							// 7 combo boxes: reset to no item selected
			{
				var ctrl = _controls[(int)key] as ComboBox;
				ctrl.Text = "";
			}
			else if (key <= Key.OptTaxBase)						// 1 taxes ...
			{
				var ctrl = _controls[(int)key] as ComboBoxTaxBase;
				ctrl.resetTaxBase();
			}
			else if (key < Key.OptDrawer)						// 9 radio pair buttons: unmark
			{
				var ctrl = _controls[(int)key] as RadioPair;
				ctrl.Yes.Checked = ctrl.No.Checked = false;
			}
			else if (key <= Key.OptDrawer)						// 2 check pair buttons: unmark
			{
				var ctrl = _controls[(int)key] as CheckBoxPair;
				ctrl.One.Checked = ctrl.Two.Checked = false;
			}
		}

		// The numeric triple lies past the loop's last key, OptDrawer, so it is zeroed separately.
		var drw = _controls[(int)Key.DrwPin] as NumericTriple;	// 3 numeric buttons: zero
		drw.Pin.Value = drw.Rise.Value = drw.Fall.Value = 0;

		// Remove all check marks
		foreach (var ctrl in _checks) ctrl.Checked = false;
		// Restores the plain captions that ValuesToControls may have extended with dot and
		// character counts.
		_checks[(int)Key.PrnPaper].Text = _check_text[(int)Key.PrnPaper];	// ширина
		_checks[(int)Key.PrnFont].Text = _check_text[(int)Key.PrnFont];	// шрифт
		_suppress = false;
	}

	//------------------------------------------ Values to controls (values set) ---
	//	* Values are set but change events are not triggered;
	//	* Controls panels are marked behind the scene as initialized
	//		(change event triggers check mark, as well)

	public void ValuesToControls()
	{
		_suppress = true;

		for (Key key = Key.ComBaudrate; key <= Key.DrwPin; key++)
		{
			int index = (int)key;
			// A stored value below 0 means unset and leaves the editor as the last reset left it.
			int val = this[key];
			var ctrl = _controls[index];

			if (key < Key.OptTaxBase)							// combo box / values -1,0,...
			{
				if (key <= Key.PrnBaudrate)           // Set the numeric value of the combo box text directly
				{
					var combo = ctrl as ComboBox;
					// Baud rates are stored as the number itself, so 9600 becomes the text "9600";
					// the other combos store an item index, and indexes outside the list are
					// skipped.
					if (val >= 0) combo.Text = val.ToString();
				}
				else												// Use index for quickly locating value
				{
					var combo = ctrl as ComboBox;
					if (val >= 0 && val < combo.Items.Count) combo.SelectedIndex = val;
				}
			}
			else if (key == Key.OptTaxBase)						// combobox with many items / has -1,0,1..
			{
				var combo = ctrl as ComboBoxTaxBase;
				// The stored value reaches setTaxBase only when it lies between 0 and the combo's
				// item count.
				if (val > -1 && val < combo.Items.Count)
					combo.setTaxBase(val);
			}
			else if (key == Key.PrnPaper)						// radio pair / value = 80/57
			{
				var pair = ctrl as RadioPair;
				if (val >= 0)
				{
					// Widths below 59 mark No and others mark Yes, so 57 selects the second option
					// and 80 the first; both buttons are set so only one shows a mark.
					pair.Yes.Checked = !(pair.No.Checked = val < 59);
				}
			}
			else if (key < Key.OptDrawer)						// radio pair / values 0/1
			{
				var pair = ctrl as RadioPair;
				if (val >= 0)
				{
					// 0 marks No; any positive value marks Yes.
					pair.Yes.Checked = !(pair.No.Checked = val == 0);
				}
			}
			else if (key == Key.OptDrawer)						// check pair / values 0..3
			{
				var pair = ctrl as CheckBoxPair;
				if (val >= 0)
				{
					// Bit 0 drives One and bit 1 drives Two, so 3 ticks both and 2 ticks only Two.
					pair.One.Checked = (val & 1) != 0;
					pair.Two.Checked = (val & 2) != 0;
				}
			}
			else if (key == Key.DrwPin)							// numeric up down / value 1..9 via pointer
			{
				var num = ctrl as NumericTriple;
				if (val > 0 && val < 10) num.Pin.Value = val;
				// The triple's three values sit at consecutive keys starting at DrwPin; only pin
				// 1-9 and rise or fall 1-1000 are applied, so 0 or out-of-range values keep the
				// current setting.
				val = this[key +1];
				if (val > 0 && val <= 1000) num.Rise.Value = val;
				val = this[key +2];
				if (val > 0 && val <= 1000) num.Fall.Value = val;
			}
		}

		int width = this[Key.PrnWidth];	// print width in dots for information in checkbox width (ширина)
		if (width > 0)
			_checks[(int)Key.PrnPaper].Text = $"{_check_text[(int)Key.PrnPaper]} ({width} точек)";
		int tape = this[Key.PrnLength];	// line length in chars for information in checkbox font (шрифт)
		if (tape > 0)
			_checks[(int)Key.PrnFont].Text = $"{_check_text[(int)Key.PrnFont]} ({tape} симв.)";

		_suppress = false;
	}

	//------------------------------------------ Controls to values (values get) ---
	//	* Checked panel decides if value is to be stored for the field

	public void ControlsToValues()
	{
		// The printer model row is ticked whenever printer baud, paper or font is ticked, so those
		// settings are stored together with the model.
		_checks[(int)Key.PrnModel].Checked |= _checks[(int)Key.PrnBaudrate].Checked | _checks[(int)Key.PrnPaper].Checked | _checks[(int)Key.PrnFont].Checked;

		// Traverse all keys and copy values of active controls into storage
		for (Key key = Key.ComBaudrate; (int)key < Count - 1; key++)
		{
			// The loop stops one short of Count; the numeric triple is written below as a group
			// covering its three consecutive keys.
			int index = (int)key;
			if (!_checks[index].Checked) this[key] = -1;			// -1 means unchecked
			else
				if (key < Key.OptTaxBase)				// combo box
					if (key <= Key.PrnBaudrate)		// едит полное значение ком-порта
					{
						var combo = _controls[index] as ComboBox;
						// Empty or unparsable text stores -1, the same as an unticked row.
						this[key] = int.TryParse(combo.Text, out var n) ? n : -1;
					}
					else								// комбо 6 выбор индекса для быстрого локатора
					{
						var combo = _controls[index] as ComboBox;
						// SelectedIndex is -1 when nothing is selected, which is also the unset
						// marker.
						this[key] = combo.SelectedIndex;
					}
				else if (key == Key.OptTaxBase)			// combobox with many items for СНО
				{
					var combo = _controls[index] as ComboBoxTaxBase;
					this[Key.OptTaxBase] = combo.getTaxBase();					// СНО
				}
				else if (key == Key.PrnPaper)			// paper 80/57
				{
					var pair = _controls[index] as RadioPair;
					// Yes stores 80 and anything else 57, so a ticked row with neither button
					// marked saves 57; likewise a plain radio pair saves 0.
					this[key] = pair.Yes.Checked ? 80 : 57;
				}
				else if (key < Key.OptDrawer)			// radio pair
				{
					var pair = _controls[index] as RadioPair;
					this[key] = pair.Yes.Checked ? 1 : 0;
				}
				else if (key == Key.OptDrawer)			// check pair: test each flag
				{
					var pair = _controls[index] as CheckBoxPair;
					// One adds 1 and Two adds 2, matching the bits ValuesToControls reads back.
					this[key] = (pair.One.Checked ? 1 : 0) + (pair.Two.Checked ? 2 : 0);
				}
		}
		// Numeric up down: consider them one parameter
		const Key group = Key.DrwPin;
		int idx = (int)group;
		if (!_checks[idx].Checked)
		{
			// An unticked triple marks all three of its keys unset.
			this[group + 1] = this[group + 2] = this[group] = -1;
		}
		else
		{
			var num = _controls[idx] as NumericTriple;
			this[group] = (int)num.Pin.Value;
			this[group + 1] = (int)num.Rise.Value;
			this[group + 2] = (int)num.Fall.Value;
		}
	}
}

/// <summary>
/// A radio button that carries a baud rate, 115200 unless it is set otherwise.
/// </summary>
public class ComButton : RadioButton
{
	public int Rate = 115200;
}

/// <summary>
/// Three numeric editors side by side, 57 pixels apart at y 15 under their captions: pin 0-9, and
/// rise and fall 0-1000 in steps of 10.
/// </summary>
public class NumericTriple
{
	public NumericUpDown Pin, Rise, Fall;
	private static Label pinLabel, riseLabel, fallLabel;
	public int Index;
	public NumericTriple(int index, int height)
	{
		Index = index;
		Pin = new NumericUpDown
		{
			BorderStyle = BorderStyle.FixedSingle,
			Location = new Point(0, 15),
			Maximum = 9,
			Minimum = 0,
			Size = new Size(57, height),
			TabIndex = index,
		};
		Rise = new NumericUpDown
		{
			BorderStyle = BorderStyle.FixedSingle,
			Location = new Point(57, 15),
			Increment = 10,
			Maximum = 1000,
			Minimum = 0,
			Size = new Size(57, height),
			TabIndex = index,
		};
		Fall = new NumericUpDown
		{
			BorderStyle = BorderStyle.FixedSingle,
			Location = new Point(57 + 57, 15),
			Increment = 10,
			Maximum = 1000,
			Minimum = 0,
			Size = new Size(57, height),
			TabIndex = index,
		};

		pinLabel = new Label
		{
			Location = new Point(0, 0),
			Size = new Size(57, 15),
			TabIndex = index,
			Text = "Контакт"
		};
		riseLabel = new Label
		{
			Location = new Point(57, 0),
			Size = new Size(57, 15),
			TabIndex = index,
			Text = "Фронт"
		};
		fallLabel = new Label
		{
			Location = new Point(57 + 57, 0),
			Size = new Size(57, 15),
			TabIndex = index,
			Text = "Спад"
		};
	}
	public void AddTo(Panel panel)
	{
		panel.Controls.Add(pinLabel);
		panel.Controls.Add(riseLabel);
		panel.Controls.Add(fallLabel);

		panel.Controls.Add(Pin);
		panel.Controls.Add(Rise);
		panel.Controls.Add(Fall);
	}
}
/// <summary>
/// Two radio buttons in one panel, so checking one clears the other; Index only records the row.
/// </summary>
public class RadioPair
{
	public RadioButton Yes, No;
	public int Index;
	public RadioPair(int index, int height, string[] name)
	{
		Index = index;
		Yes = new RadioButton
		{
			Checked = false,
			ImeMode = ImeMode.NoControl,
			Location = new Point(3, 0),
			Size = new Size(79, height),
			TabIndex = index,
			Text = name[0],
			UseVisualStyleBackColor = true,
		};
		No = new RadioButton
		{
			Checked = false,
			ImeMode = ImeMode.NoControl,
			Location = new Point(3 + 79 + 4, 0),
			Size = new Size(79, height),
			TabIndex = index,
			Text = name[1],
			UseVisualStyleBackColor = true,
		};
	}
	public void AddTo(Panel panel)
	{
		panel.Controls.Add(Yes);
		panel.Controls.Add(No);
	}
}
/// <summary>
/// Two independent check boxes that start ticked; Value packs them as bits 0 and 1, so both ticked
/// gives 3.
/// </summary>
public class CheckBoxPair
{
	public CheckBox One, Two;
	public int Index;
	public CheckBoxPair(int index, int height, string[] name)
	{
		Index = index;
		One = new CheckBox
		{
			Checked = true,
			ImeMode = ImeMode.NoControl,
			Location = new Point(3, 0),
			Size = new Size(79, height),
			TabIndex = index,
			Text = name[0],
			UseVisualStyleBackColor = true,
		};
		Two = new CheckBox
		{
			Checked = true,
			ImeMode = ImeMode.NoControl,
			Location = new Point(3 + 79 + 4, 0),
			Size = new Size(79, height),
			TabIndex = index,
			Text = name[1],
			UseVisualStyleBackColor = true,
		};
	}
	/// <summary>
	/// Setting 2 ticks only Two; bits above bit 1 are ignored.
	/// </summary>
	public int Value
	{
		get => (One.Checked ? 1 : 0) + (Two.Checked ? 2 : 0);
		set
		{
			One.Checked = (value & 1) != 0;
			Two.Checked = (value & 2) != 0;
		}
	}
	public void AddTo(Panel panel)
	{
		panel.Controls.Add(One);
		panel.Controls.Add(Two);
	}
}
