using System;
using System.Linq;
using System.Windows.Forms;

namespace FolderProtect
{
    static class Program
    {
        /// <summary>
        /// A plain start runs in master mode; the start from the Run entry (AutoRunInstall, with
        /// g_AutoRunArgument) runs in guest mode.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            clsGlobal.clsGlobal.g_IsMaster = !args.Contains(clsGlobal.clsGlobal.g_AutoRunArgument);

            Application.EnableVisualStyles();

            if (new clsSQLite.clsSQLite().IsConnectionDB(true) == false) return;

            Application.Run(new frmHideCloudMain());
        }
    }
}
