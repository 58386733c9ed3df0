/*
 * Adapts the inherited serial-port editor for this driver. The constructor disables or hides parts
 * of the base layout, moves the base default button to the bottom-right corner, and wires it to
 * reset values. DoDataExchange binds radio groups, the speed combo box and three numeric fields to
 * [sio] keys, both for loading and for saving. It also records each numeric field's value after
 * the exchange. Controls are found by name in the base class, so every name used here must exist
 * there with the expected type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using ComSystem.BaseClasses.EditDriver;

namespace ComSystem.Drivers.LS_GMCNT
{
	/// <summary>
	/// PortSIOControl の概要の説明です。
	/// </summary>
	public class PortSIOControl : ComSystem.BaseClasses.EditDriver.PortSIOControl
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public PortSIOControl()
		{
			// この呼び出しはデザイナで必要です。
			InitializeComponent();

			// panel5 and lbFlow are disabled. The station label and field are hidden, and station
			// is not bound in DoDataExchange here.
			this.ControlEnable("panel5", false);
			this.ControlEnable( "lbFlow", false );
			this.ControlShow( "lbStation", false ) ;
			this.ControlShow( "udStation", false ) ;
			{
				Button CButton = (Button)ControlGet( "bnDefault" ) ;
				// Placed flush with the bottom-right corner using the control's current size. For
				// example, a 400x300 control and a 75x23 button give a location of (325, 277).
				CButton.Location = new Point( this.Size.Width - CButton.Size.Width, this.Size.Height - CButton.Size.Height ) ;
				CButton.Click += new System.EventHandler( this.bnDefault_Click ) ;
			}
		}

		/// <summary> 
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		#region DDX_XXX

		/// <summary>
		/// These fields hold each numeric field's value after the last exchange. The initial 3 and
		/// 2 are overwritten on the first DoDataExchange call.
		/// </summary>
		decimal				decTxWaitOldVal;
		private System.Windows.Forms.NumericUpDown udTxWait;
		private System.Windows.Forms.NumericUpDown udTimeout;
		decimal				decTimeoutOldVal = 3;
		private System.Windows.Forms.NumericUpDown udRetry;
		decimal				decRetryOldVal = 2;

		public override System.UInt32 DoDataExchange( bool bSave )
		{
			// Radio buttons that share a key are each paired with a code for that key; for
			// example, rdRS422_4 goes with siotype "4".
			this.DDX_Radio( bSave, "rdRS232c",		String.Format("[sio],{0}", "siotype" ),		"1" ) ;
			this.DDX_Radio( bSave, "rdRS422_2",	String.Format("[sio],{0}", "siotype" ),		"2" ) ;
			this.DDX_Radio( bSave, "rdRS422_4",	String.Format("[sio],{0}", "siotype" ),		"4" ) ;
			// Passes seven zero-padded four-digit codes for the speed setting.
			this.DDX_Combo( bSave, "cbSpeed", String.Format("[sio],{0}", "speed" ), new string[]{ "0024", "0048", "0096", "0192", "0384", "0576", "1152" } );
			this.DDX_Radio( bSave, "rdLength7",	String.Format("[sio],{0}", "length" ),		"1" ) ;
			this.DDX_Radio( bSave, "rdLength8",	String.Format("[sio],{0}", "length" ),		"2" ) ;
			this.DDX_Radio( bSave, "rdParityNone",	String.Format("[sio],{0}", "parity" ),		"1" ) ;
			this.DDX_Radio( bSave, "rdParityEven",	String.Format("[sio],{0}", "parity" ),		"2" ) ;
			this.DDX_Radio( bSave, "rdParityOdd",	String.Format("[sio],{0}", "parity" ),		"4" ) ;
			this.DDX_Radio( bSave, "rdStop1",		String.Format("[sio],{0}", "stop" ),		"1" ) ;
			this.DDX_Radio( bSave, "rdStop2",		String.Format("[sio],{0}", "stop" ),		"2" ) ;
			// Only the "none" flow option is bound, which matches the flow controls disabled in
			// the constructor.
			this.DDX_Radio( bSave, "rdFlowNone",	String.Format("[sio],{0}", "flow" ),		"1" ) ;

			// The field is fetched by name on every call. The cast fails if the base control is
			// renamed or has a different type.
			udTimeout = (NumericUpDown)ControlGet("udTimeout");
			this.DDX_Text( bSave, udTimeout,		String.Format("[sio],{0}", "timeout" ) ) ;
			decTimeoutOldVal = udTimeout.Value ;
			udRetry = (NumericUpDown)ControlGet("udRetry");
			this.DDX_Text( bSave, udRetry,		    String.Format("[sio],{0}", "retry" ) ) ;
			decRetryOldVal = udRetry.Value ;
			udTxWait = (NumericUpDown)ControlGet("udTxWait");
			this.DDX_Text( bSave, udTxWait,		String.Format("[sio],{0}", "txwait" ) ) ;
			decTxWaitOldVal = udTxWait.Value ;
			// Always returns 0; unlike MachineSIOControl, this method rejects no value on save.
			return 0 ;
		}
		#endregion		

		#region Default

		/// <summary>
		/// Attached in the constructor to the base class's bnDefault button.
		/// </summary>
		private void bnDefault_Click(object sender, System.EventArgs e)
		{
			this.SetDefaultValue() ;
		}
		#endregion

	}
}
