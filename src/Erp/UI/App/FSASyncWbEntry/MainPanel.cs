//------------------------------------------------------------
// MainPanel user code
//------------------------------------------------------------

namespace Erp.UI.App.FSASyncWbEntry
{
	using System.Windows.Forms;
	
	using Ice.Lib.Framework;
	using Ice.Lib.Searches;
    using Erp.UI.Controls.Combos;
    
    
	/// <summary>
	/// MainPanel for FSASyncWbEntry.
	/// </summary>
	public partial class MainPanel
	{
	}
}
