/*
 * Binds a ComboBox to a DataTable, showing each row's "name" column, with custom-source
 * autocomplete.
 */
using System.Windows.Forms;

using System.Data;

namespace ralroLin
{
    public class zzCB
    {
        public static void Load(ComboBox cb, DataTable dt)
        {            
            cb.AutoCompleteSource = AutoCompleteSource.CustomSource;
            cb.DisplayMember = "name";
            cb.DataSource = dt;        
        }
    }
}
