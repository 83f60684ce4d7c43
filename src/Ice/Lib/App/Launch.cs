/*
 * Creates the transaction for this launch, then the form built on it, storing both in inherited
 * fields.
 */
#pragma warning disable 1591

namespace Ice.Lib.App
{
    public class Launch : Ice.Lib.Framework.EpiBaseLaunch
    {
        /// <summary>
        /// The transaction is created first because the form's constructor takes it.
        /// </summary>
        protected override void InitializeLaunch()
        {
            // Transaction
            lTrans = new Erp.UI.App.FSASyncWbEntry.Transaction(this);

            // Form
            lForm = new Erp.UI.App.FSASyncWbEntry.FSASyncWbForm(lTrans);
        }
    }
}

#pragma warning restore 1591
