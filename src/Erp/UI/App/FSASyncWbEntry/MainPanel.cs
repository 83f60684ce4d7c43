//------------------------------------------------------------
// MainPanel user code
//------------------------------------------------------------

namespace Erp.UI.App.FSASyncWbEntry
{
	using System.Windows.Forms;
	
	using Ice.Lib.Framework;
	using Ice.Lib.Controls;
	using Ice.Lib.Searches;
	using Ice.Lib.Customization;
	using Ice.Lib.ExtendedProps;
	using Ice.UI.FormFunctions;
    using Ice.Lib.BusinessFormatter;
    using Ice.Lib.Formatters;
    using Ice.Lib.Mobile;
    using Ice.Core;
    using Erp.UI.Controls.Combos;
    
    
	/// <summary>
	/// MainPanel for FSASyncWbEntry.
	/// </summary>
	public partial class MainPanel
	{
	}
}
