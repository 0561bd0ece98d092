/*
 * Holds the current color theme and paints WinForms controls with it. The theme picks one fore
 * color and one back color. The ApplyTheme methods walk control trees and set BackColor and
 * ForeColor by control type. The two-argument ApplyTheme paints with a color the caller passes in,
 * while the one-argument form uses the theme back color and only repaints controls already showing
 * a theme back color. LoadTheme and SaveTheme store the theme in Settings as its enum name, so
 * LoadTheme should run before controls are themed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZendeDor.Properties;
namespace ZendeDor
{
    public static class ColorTheme
    {
        /// <summary>
        /// Stays Gray until LoadTheme runs; any value other than Blue gives the system Control and
        /// ControlText colors.
        /// </summary>
        private static ThemeType _currentTheme = ThemeType.Gray;
        // One font for every grid, so applying the theme again makes no new font
        private static readonly Font _gridFont = new Font("Segoe UI", 9f, FontStyle.Regular);
        public static ThemeType CurrentTheme
        {
            get
            {
                return _currentTheme;
            }
            set
            {
                _currentTheme = value;
            }
        }
        public static Color CurrentForeColor
        {
            get
            {
                return _currentTheme == ThemeType.Blue ? SystemColors.HotTrack : SystemColors.ControlText;
            }
        }
        public static Color CurrentBackColor
        {
            get
            {
                return _currentTheme == ThemeType.Blue ? Color.LightCyan : SystemColors.Control;
            }
        }
        /// <summary>
        /// Even indexes get Window and odd ones the theme back color, so i=3 with Blue gives
        /// LightCyan; a negative odd i leaves remainder -1 and also gets the theme color.
        /// </summary>
        public static Color AltColor(int i)
        {
            return i % 2 == 0 ? SystemColors.Window : CurrentBackColor;
        }

        // LightCyan または Control なら true
        private static bool IsThemeColor(Color color)
        {
            // These are the only two values CurrentBackColor can return, so a control painted by
            // either theme, or left at the default Control, still matches after a switch, while
            // controls given any other color are skipped.
            return (color == Color.LightCyan || color == SystemColors.Control);
        }

        /// <summary>
        /// Panel 0 gets Window, panel 1 the theme back color, and so on; each panel's direct
        /// children get that same color and recurse into nested panels.
        /// </summary>
        public static void ApplyThemeTo(Panel[] panels)
        {
            // Implementation for applying theme to the control
            for (int i = 0; i < panels.Length; i++)
            {
                // 背景色を決定
                Color backcolor = i % 2 == 0 ? SystemColors.Window : CurrentBackColor;
                panels[i].BackColor = backcolor;
                foreach (Control control in panels[i].Controls)
                {
                    ApplyTheme(control, backcolor);
                }
            }
        }
        /// <summary>
        /// Paints whatever the control's current color is, skips GroupBox and RichTextBox, and
        /// leaves ForeColor alone for ComboBox and RadioButton; an exception just leaves that
        /// control unchanged.
        /// </summary>
        public static void ApplyTheme(Control control, Color backcolor)
        {
            // テーマを適用するコントロールがnullの場合は何もしない
            if (control == null) return;
            try
            {
                // DataGridView以外の一般コントロールはプロパティを使用して設定
                if (control is Panel)
                {
                    control.BackColor = backcolor;
                    // XパネルのChildControlsを再帰的に処理
                    foreach (Control childControl in control.Controls)
                    {
                        ApplyTheme(childControl, backcolor);
                    }
                }
                else if (control is Label || control is ListBox || control is CheckBox)
                {
                    control.BackColor = backcolor;
                    control.ForeColor = CurrentForeColor;
                }
                else if (control is ComboBox || control is RadioButton)
                {
                    control.BackColor = backcolor;
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// パネルの各行交互にテーマを適用します
        /// </summary>
        public static void ApplyThemeTo(TableLayoutPanel table)
        {
            // The whole child list is walked once per row; Panels go through the color-checked
            // ApplyTheme, GroupBoxes have their children themed, and other children are left as
            // they are.
            for (int i = 0; i < table.RowCount; i++)
            {
                foreach (Control control in table.Controls)
                {
                    if (control is Panel)
                    {
                        ApplyTheme(control);

                    }
                    else if (control is GroupBox)
                    {
                        ApplyThemeTo(control);
                    }
                }
            }
        }
        /// <summary>
        /// コントロールの子コントロールにテーマを適用します
        /// </summary>
        public static void ApplyThemeTo(Control control)
        {
            // Only direct children are passed on; deeper levels are reached through ApplyTheme's
            // own recursion.
            foreach (Control cx in control.Controls)
            {
                ApplyTheme(cx);
            }
        }
        /// <summary>
        /// 単一のコントロールにテーマを適用します
        /// </summary>
        public static void ApplyTheme(Control control)
        {
            // テーマを適用するコントロールがnullの場合は何もしない
            if (control == null) return;

            // A DataGridView is styled whatever its BackColor is; every other control is only
            // changed when IsThemeColor accepts its current BackColor.
            try
            {
                // DataGridViewの場合は、デフォルトセルスタイルを使用して設定
                if (control is DataGridView dgv)
                {
                    // 通常行のスタイル設定
                    dgv.DefaultCellStyle.BackColor = SystemColors.Window;
                    dgv.DefaultCellStyle.Font = _gridFont;
                    dgv.DefaultCellStyle.ForeColor = SystemColors.ControlText;
                    // 選択時の色もデフォルトスタイルから継承させる
                    dgv.DefaultCellStyle.SelectionBackColor = SystemColors.Window;
                    // Selection colors match the normal colors, so selecting a cell does not
                    // change how it looks.
                    dgv.DefaultCellStyle.SelectionForeColor = SystemColors.ControlText;

                    // 交互行のスタイル設定
                    dgv.AlternatingRowsDefaultCellStyle.BackColor = CurrentBackColor;
                    dgv.AlternatingRowsDefaultCellStyle.Font = _gridFont;
                    // With Blue, rows read Window, LightCyan, Window, and so on.
                    dgv.AlternatingRowsDefaultCellStyle.ForeColor = SystemColors.ControlText;
                    // 選択時の色も交互行の背景色に合わせる
                    dgv.AlternatingRowsDefaultCellStyle.SelectionBackColor = CurrentBackColor;
                    dgv.AlternatingRowsDefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
                }
                else if (IsThemeColor(control.BackColor))
                {
                    // DataGridView以外の一般コントロールはプロパティを使用して設定
                    if (control is Panel)
                    {
                        // Recursion only happens when the panel itself passed the color check, so
                        // children of a panel with a custom color are never reached.
                        control.BackColor = CurrentBackColor;
                        // XパネルのChildControlsを再帰的に処理
                        foreach (Control childControl in control.Controls)
                        {
                            ApplyTheme(childControl);
                        }
                    }
                    else if (control is GroupBox)
                    {
                        foreach (Control childControl in control.Controls)
                        {
                            ApplyTheme(childControl);
                        }
                        // The GroupBox keeps its own color; only its children are checked and
                        // themed.
                        return;
                    }
                    else if (control is Label || control is ListBox || control is CheckBox || control is RichTextBox)
                    {
                        control.BackColor = CurrentBackColor;
                        control.ForeColor = CurrentForeColor;
                        return;
                    }
                    else if (control is ComboBox || control is RadioButton)
                    {
                        control.BackColor = CurrentBackColor;
                    }
                }


            }
            catch (Exception) { }
        }
        public static void LoadTheme()
        {
            try
            {
                ThemeType theme;
                // A null or unrecognized stored string makes TryParse return false, so the theme
                // falls back to Blue and does not stay at the Gray default.
                if (Enum.TryParse(Settings.Default.ColorTheme, out theme))
                {
                    CurrentTheme = theme;
                }
                else
                {
                    CurrentTheme = ThemeType.Blue;
                }
            }
            catch (Exception)
            {
                // 解析に失敗した場合は Blue にする
                CurrentTheme = ThemeType.Blue;
            }

        }
        public static void SaveTheme()
        {
            try
            {
                // 文字列を保存するため、ToString()で文字列に変換
                Settings.Default.ColorTheme = CurrentTheme.ToString();
                // Storing the enum name lets LoadTheme parse it back; if saving fails, the
                // exception is swallowed and the theme is not stored.
                Settings.Default.Save();
            }
            catch (Exception)
            {
            }
        }
    }
}
