using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZendeDor
{
    /// <summary>
    /// List box whose items listed in disabledInxs are drawn greyed and are forced back to
    /// unchecked on every repaint.
    /// </summary>
    public class CheckedListBoxDisable : CheckedListBox
    {
        /// <summary>
        /// Свойство: есть ли у текущего элемента выделения также и CheckBox
        /// Альтернативный вариант отлова события CheckChange: CheckedListBox наследует ListControl
        /// и у того есть событие SelectedValueChanged(), которое как-раз странспортирует информацию
        /// "текущий выбранный элемент сменился". В этом случае вызвать метод GetSelectedValue()
        /// </summary>
        public TxtInt GetSelectedValue(out bool outChecked)
        {
            outChecked = false;
            var inx = SelectedIndex;
            if (0 > inx || Items.Count <= inx)
            {
                return null;
            }
            // The index was checked against the bounds above, so GetItemChecked cannot throw here;
            // a non-TxtInt item still yields null.
            outChecked = GetItemChecked(inx);
            return Items[inx] as TxtInt;
        }

        public int[] disabledInxs;
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (disabledInxs != null && disabledInxs.Contains(e.Index))
            {
                // Unchecking inside the draw handler means a disabled item can be checked only
                // until its next repaint.
                SetItemChecked(e.Index, false);
                // The original event args are rebuilt with grey text and a disabled state so the
                // base drawing renders the item as unavailable.
                DrawItemEventArgs stateForDisabled = new DrawItemEventArgs(e.Graphics, e.Font,
                    e.Bounds, e.Index,
                    DrawItemState.Grayed | DrawItemState.Disabled | DrawItemState.Inactive,
                    SystemColors.GrayText, e.BackColor);

                base.OnDrawItem(stateForDisabled);
                return;
            }
            base.OnDrawItem(e);
        }

        public CheckedListBoxDisable()
        {
        }
    }
}
