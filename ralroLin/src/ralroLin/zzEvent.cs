/*
 * Supplies reusable event handlers that forms attach to grids, date pickers, check boxes and radio
 * buttons. The date picker handlers together treat a CustomFormat of a single space as an empty
 * date: the control still holds a Value but shows nothing, and picking or changing a date switches
 * the format back to yyyy-MM-dd.
 */
using System;
using System.Windows.Forms;

using MySql.Data;
using MySql.Data.MySqlClient;

namespace ralroLin
{
    static public class zzEvent
    {
        /// <summary>
        /// Numbers row headers from 1 after each binding, so row index 0 shows "1" and row index 4
        /// shows "5".
        /// </summary>
        static public void dg_DataBindingComplete(Object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataGridView dg = sender as DataGridView;
            if (dg == null) return;
            for (int i = 0; i < dg.Rows.Count; i++)
            {
                dg.Rows[i].HeaderCell.Value = (i + 1).ToString();
            }
            
        }
        static public void dtp_GotFocus(Object o, EventArgs e)
        {
            DateTimePicker dtp = o as DateTimePicker;
            if (dtp == null) return;
            // Assigning Value can raise ValueChanged, whose handler here sets the visible format,
            // so the blank format is assigned again afterwards to keep the field empty.
            if (dtp.CustomFormat == " ")
            {
                dtp.Value = DateTime.Now;
                dtp.CustomFormat = " ";
            }
        }

        static public void dtp_CloseUp(Object o, EventArgs e)
        {
            DateTimePicker dtp = o as DateTimePicker;
            if (dtp == null) return;
            dtp.CustomFormat = "yyyy-MM-dd";
        }

        static public void dtp_KeyDown(Object o, KeyEventArgs e)
        {
            DateTimePicker dtp = o as DateTimePicker;
            if (dtp == null) return;
            // Delete, Escape and Backspace clear the field; Value is reset first so that any
            // format switch from ValueChanged is overwritten by the blank format.
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Escape || e.KeyCode == Keys.Back)
            {
                dtp.Value = DateTime.Now;
                dtp.CustomFormat = " ";
            }
        }
        static public void dtp_ValueChanged(Object o, EventArgs e)
        {
            DateTimePicker dtp = o as DateTimePicker;
            if (dtp == null) return;
            dtp.CustomFormat = "yyyy-MM-dd";
        }

        static public void chk_GotFocus(Object o, EventArgs e)
        {
            CheckBox chk = o as CheckBox;
            chk.BackColor = zzGlobal.color_ztb_focus;
        }

        static public void chk_LostFocus(Object o, EventArgs e)
        {
            CheckBox chk = o as CheckBox;
            chk.BackColor = zzGlobal.color_control;
        }

        static public void rb_GotFocus(Object o, EventArgs e)
        {
            RadioButton rb = o as RadioButton;
            rb.BackColor = zzGlobal.color_ztb_focus;
        }

        static public void rb_LostFocus(Object o, EventArgs e)
        {
            RadioButton rb = o as RadioButton;
            rb.BackColor = zzGlobal.color_control;
        }
    }
}
