using System.Windows.Forms;

namespace ralroLin
{
    public partial class frm_sub_pkey : Form
    {
    }
}
