using System.Windows.Forms;

namespace ralroLin
{
    public partial class frm_bom_excel : Form
    {
        public string path { get; set; }
        public string bom_pkey { get; set; }
    }
}
