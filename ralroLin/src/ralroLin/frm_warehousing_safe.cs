using System.Windows.Forms;

namespace ralroLin
{
    // zzFormControls names this screen, but nothing in the program opens it or loads its data.
    public partial class frm_warehousing_safe : Form
    {
    }
}
