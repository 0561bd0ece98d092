/*
 * Drop-down of tax systems where one is chosen as the base, with a blank first entry meaning none.
 * fillTaxes must run first: it rebuilds the list from SolrerexRegData.TAXEs and records the blank
 * entry's index in noneInx, which getTaxBase checks to report that no tax is chosen. setTaxBase
 * and onChangedTax move the selection by TxtInt number, and getVal turns a list index into its
 * TxtInt.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ZendeDor
{
    public class ComboBoxTaxBase : ComboBox
    {
        /// <summary>
        /// Serves both as the blank entry's number and as the result when nothing is chosen; it
        /// also equals the SelectedIndex of a list with no selection.
        /// </summary>
        public const int VALUE_NONE = -1;

        // заполнить СПИСОК ИЗ ВАРИАНТОВ СИСТЕМ НАЛОГООБЛОЖЕНИЯ (выбирается один из)
        // наследование от : ComboBox
        private int noneInx = VALUE_NONE;
        public ComboBoxTaxBase() : base()
        { }

        public void fillTaxes(bool fullName = true)
        {
            Items.Clear();
            // After Clear the blank entry lands at index 0, so noneInx becomes 0 and SelectedIndex
            // 0 later reads as no tax.
            noneInx = Items.Add(new TxtInt(VALUE_NONE, ""));
            foreach (var tx in SolrerexRegData.TAXEs)
            {
                // Тип 3 исключает Тип 2, поэтому его здесь основной не предлагаем
                if (SolrerexRegData.TAX_NAT_ENVD == tx.number)
                {
                    continue;
                }
                Items.Add(fullName ? tx : tx.cloneShort());
            }
            SelectedIndex = 0; // первый в списке
        }

        public void resetTaxBase()
        {
            if (0 < Items.Count)
            {
                SelectedIndex = 0;
            }   
        }

        public int getTaxBase()
        {
            var outValT1062 = VALUE_NONE;
            getTaxBase(out outValT1062);
            return outValT1062;
        }

        public bool getTaxBase(out int outValT1062)
        {
            outValT1062 = VALUE_NONE;
            // An empty list or the blank entry yields false and leaves VALUE_NONE in the out
            // value.
            if (1 > Items.Count || noneInx == SelectedIndex)
            {
                return false;
            }
            var tx = getVal(SelectedIndex);
            if (tx == null)
            {
                return false;
            }
            outValT1062 = tx.number;
            return true;
        }

        // установить основной налогооблагаемый режим - возвращает true - если система найдена
        public bool setTaxBase(int valT1062)
        {
            // Linear search stops at the first item whose number matches; if none matches, the
            // selection stays as it was and false is returned.
            for (int inx = 0; inx < Items.Count; inx++)
            {
                var it = getVal(inx);
                if (it != null && valT1062 == it.number)
                {
                    SelectedIndex = inx;
                    return true;
                }
            }
            return false;
        }

        // когда меняется значений системы налогообложения
        // valTax - это код F1(тэг 1062) для системы налогообложения
        public void onChangedTax( int valTax, bool checkedVal)
        {
            int inx = SelectedIndex;
            var tx = getVal(inx);
            // The blank entry is handled exactly like having no selection at all.
            if (tx != null && VALUE_NONE == tx.number)
            {
                tx = null;
            }
            if (tx != null)
            {
                // Example: tax 5 is the base and tax 5 is unchecked elsewhere, so the selection
                // drops back to the blank entry; unchecking another tax or checking any tax keeps
                // the current base.
                if (valTax == tx.number && !checkedVal)
                {
                    SelectedIndex = 0;
                    return;
                }
            }
            else
            {
                // With no base chosen, checking a tax makes it the base, e.g. onChangedTax(2,
                // true) selects the item numbered 2 if the list has one.
                if (!checkedVal)
                {
                    return; // нечего...
                }
                setTaxBase(valTax);
            }
        }

        private TxtInt getVal(int inx)
        {
            // SelectedIndex -1 gives null instead of indexing Items, and items that are not TxtInt
            // also give null through the as cast.
            return VALUE_NONE < inx? Items[inx] as TxtInt: null;
        }
    }
}
