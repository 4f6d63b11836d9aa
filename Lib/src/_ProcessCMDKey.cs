/*
 * Declares an empty internal class, visible only inside its own assembly, with no fields or
 * methods.
 */
using Microsoft.Win32;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Management;
using static System.Collections.Specialized.BitVector32;
using Lib;
using static System.Windows.Forms.AxHost;

namespace Lib
{
    internal class _ProcessCMDKey
    {
    }
}
