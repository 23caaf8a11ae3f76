/*
 * Activation dialog that uses the shared activation and administration behaviour unchanged; its
 * action handler only passes the call to the base class.
 */
using System;
using BRATEZA.PanelConfig.Common;
namespace BRATEZA.PanelConfig.MagicPanelGUI{
	public class CActivationDlg : CActivationAdministrationCommonDailog{
		
        public CActivationDlg(CEnvironmentClass Env) : base(Env){
		
		}

		public override void ActionComboBoxSelectedIndexChange(object sender, System.EventArgs e){
            base.ActionComboBoxSelectedIndexChange(sender, e);
		}
	}
}
