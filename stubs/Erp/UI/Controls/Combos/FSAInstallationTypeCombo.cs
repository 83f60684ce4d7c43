// Stand-in for the shared control library's installation type combo (see README): lists the
// installation types of the application server stand-in's data.
using Erp.Server;
using Ice.Lib.Framework;

namespace Erp.UI.Controls.Combos
{
    public class FSAInstallationTypeCombo : EpiUltraCombo
    {
        public FSAInstallationTypeCombo()
        {
            ValueMember = "InstallationType";
            DisplayMember = "Description";
            DataSource = FSASyncWbService.GetInstallationTypes();
        }
    }
}
