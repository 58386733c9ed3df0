/*
 * Supplies the device-address editor for this driver. The constructor creates an empty lookup
 * table. ControlInitialize then fills the inherited device-type combo box according to the group
 * name, and stores each entry's text in that table under a numeric key.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Resources;
using ComSystem.BaseClasses.EditDriver;

namespace ComSystem.Drivers.LS_GMCNT 
{
	/// <summary>
	/// DeviceControl の概要の説明です。
	/// </summary>
	public class DeviceControl : ComSystem.BaseClasses.EditDriver.DeviceControl
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public DeviceControl()
		{
			// この呼び出しはデザイナで必要です。
			InitializeComponent();

			// m_Tbl is inherited and is not declared here, so it must be created before
			// ControlInitialize writes keys into it.
			m_Tbl = new Hashtable();
		}

		#region コンポーネント デザイナで生成されたコード
		/// <summary> 
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DeviceControl));
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "DeviceControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
		}
		#endregion
		#endregion

		#region コントロール初期化
		/// <summary>
		/// Only strGroup affects the result; usModel and strAddress are ignored. An unknown group
		/// adds nothing, which leaves both the combo box and the table empty.
		/// </summary>
		public override void ControlInitialize( string strGroup, UInt16 usModel, string strAddress ) 
		{
			ComboBox 	Combo = (ComboBox)ControlGet( "ComboDeviceType" ) ;
			switch( strGroup )
			{
				case "guibitdevice":
					// Only the bit and word groups set the separator; the system group keeps
					// whatever separator the base class uses.
					SetSeparator( "." );
					Combo.Items.Add( "%IX" );
					m_Tbl[0x80] = "%IX";
					Combo.Items.Add( "%QX" );
					m_Tbl[0x81] = "%QX";
					Combo.Items.Add( "%MX" );
					m_Tbl[0x82] = "%MX";
					break;
				case "guiworddevice":
					SetSeparator( "." );
					Combo.Items.Add( "%IW" );
					m_Tbl[0x80] = "%IW";
					Combo.Items.Add( "%QW" );
					m_Tbl[0x81] = "%QW";
					Combo.Items.Add( "%MW" );
					m_Tbl[0x82] = "%MW";
					break;
				// %MW is kept under key 0x82, the same key the word group uses for it, even though
				// it is the combo box's first item here.
				case "guidsystemdevice":
					Combo.Items.Add( "%MW" );
					m_Tbl[0x82] = "%MW";
					break;

			}
		}


		#endregion

	}
}
