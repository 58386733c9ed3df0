/*
 * Edits per-node serial settings: a BCC check box and a station number, both bound to [node] keys.
 * DoDataExchange moves these values between the controls and the stored settings in either
 * direction. On save, it rejects stations above 31 and restores the last accepted value. The
 * Default button resets the values through the base class.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;
using ComSystem.BaseClasses.EditDriver;

namespace ComSystem.Drivers.LS_GMCNT {
	/// <summary>
	/// MachineSIOControl の概要の説明です。
	/// </summary>
	public class MachineSIOControl : DriverControl {
		private System.Windows.Forms.CheckBox chBCC;
		private System.Windows.Forms.Label lbStation;
		private System.Windows.Forms.NumericUpDown ndStation;
		private System.Windows.Forms.Button Default;
		/// <summary>
		/// Holds the last station value that was loaded or saved, and starts at 0. It is used to
		/// restore the text when a save is rejected.
		/// </summary>
		private int iStation;

		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
	
		public MachineSIOControl() {
			// この呼び出しは Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();

			Group = "guimachinesio";
			// The title keys match the DDX keys, and their text comes from the localized control
			// captions.
			m_TitleTbl[String.Format("[node],{0}", "BCC" )]		=	chBCC.Text;
			m_TitleTbl[String.Format("[node],{0}", "station" )]	=	lbStation.Text;
		}

		/// <summary> 
		/// 使用中のリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MachineSIOControl));
			this.chBCC = new System.Windows.Forms.CheckBox();
			this.lbStation = new System.Windows.Forms.Label();
			this.ndStation = new System.Windows.Forms.NumericUpDown();
			this.Default = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.ndStation)).BeginInit();
			this.SuspendLayout();
			// 
			// chBCC
			// 
			this.chBCC.AccessibleDescription = ((string)(resources.GetObject("chBCC.AccessibleDescription")));
			this.chBCC.AccessibleName = ((string)(resources.GetObject("chBCC.AccessibleName")));
			this.chBCC.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chBCC.Anchor")));
			this.chBCC.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chBCC.Appearance")));
			this.chBCC.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chBCC.BackgroundImage")));
			this.chBCC.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chBCC.CheckAlign")));
			this.chBCC.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chBCC.Dock")));
			this.chBCC.Enabled = ((bool)(resources.GetObject("chBCC.Enabled")));
			this.chBCC.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chBCC.FlatStyle")));
			this.chBCC.Font = ((System.Drawing.Font)(resources.GetObject("chBCC.Font")));
			this.chBCC.Image = ((System.Drawing.Image)(resources.GetObject("chBCC.Image")));
			this.chBCC.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chBCC.ImageAlign")));
			this.chBCC.ImageIndex = ((int)(resources.GetObject("chBCC.ImageIndex")));
			this.chBCC.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chBCC.ImeMode")));
			this.chBCC.Location = ((System.Drawing.Point)(resources.GetObject("chBCC.Location")));
			this.chBCC.Name = "chBCC";
			this.chBCC.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chBCC.RightToLeft")));
			this.chBCC.Size = ((System.Drawing.Size)(resources.GetObject("chBCC.Size")));
			this.chBCC.TabIndex = ((int)(resources.GetObject("chBCC.TabIndex")));
			this.chBCC.Text = resources.GetString("chBCC.Text");
			this.chBCC.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chBCC.TextAlign")));
			this.chBCC.Visible = ((bool)(resources.GetObject("chBCC.Visible")));
			// 
			// lbStation
			// 
			this.lbStation.AccessibleDescription = ((string)(resources.GetObject("lbStation.AccessibleDescription")));
			this.lbStation.AccessibleName = ((string)(resources.GetObject("lbStation.AccessibleName")));
			this.lbStation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbStation.Anchor")));
			this.lbStation.AutoSize = ((bool)(resources.GetObject("lbStation.AutoSize")));
			this.lbStation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbStation.Dock")));
			this.lbStation.Enabled = ((bool)(resources.GetObject("lbStation.Enabled")));
			this.lbStation.Font = ((System.Drawing.Font)(resources.GetObject("lbStation.Font")));
			this.lbStation.Image = ((System.Drawing.Image)(resources.GetObject("lbStation.Image")));
			this.lbStation.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbStation.ImageAlign")));
			this.lbStation.ImageIndex = ((int)(resources.GetObject("lbStation.ImageIndex")));
			this.lbStation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbStation.ImeMode")));
			this.lbStation.Location = ((System.Drawing.Point)(resources.GetObject("lbStation.Location")));
			this.lbStation.Name = "lbStation";
			this.lbStation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbStation.RightToLeft")));
			this.lbStation.Size = ((System.Drawing.Size)(resources.GetObject("lbStation.Size")));
			this.lbStation.TabIndex = ((int)(resources.GetObject("lbStation.TabIndex")));
			this.lbStation.Text = resources.GetString("lbStation.Text");
			this.lbStation.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbStation.TextAlign")));
			this.lbStation.Visible = ((bool)(resources.GetObject("lbStation.Visible")));
			// 
			// ndStation
			// 
			this.ndStation.AccessibleDescription = ((string)(resources.GetObject("ndStation.AccessibleDescription")));
			this.ndStation.AccessibleName = ((string)(resources.GetObject("ndStation.AccessibleName")));
			this.ndStation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ndStation.Anchor")));
			this.ndStation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ndStation.Dock")));
			this.ndStation.Enabled = ((bool)(resources.GetObject("ndStation.Enabled")));
			this.ndStation.Font = ((System.Drawing.Font)(resources.GetObject("ndStation.Font")));
			this.ndStation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ndStation.ImeMode")));
			this.ndStation.Location = ((System.Drawing.Point)(resources.GetObject("ndStation.Location")));
			this.ndStation.Maximum = new System.Decimal(new int[] {
																	  31,
																	  0,
																	  0,
																	  0});
			this.ndStation.Name = "ndStation";
			this.ndStation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ndStation.RightToLeft")));
			this.ndStation.Size = ((System.Drawing.Size)(resources.GetObject("ndStation.Size")));
			this.ndStation.TabIndex = ((int)(resources.GetObject("ndStation.TabIndex")));
			this.ndStation.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("ndStation.TextAlign")));
			this.ndStation.ThousandsSeparator = ((bool)(resources.GetObject("ndStation.ThousandsSeparator")));
			this.ndStation.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("ndStation.UpDownAlign")));
			this.ndStation.Visible = ((bool)(resources.GetObject("ndStation.Visible")));
			// 
			// Default
			// 
			this.Default.AccessibleDescription = ((string)(resources.GetObject("Default.AccessibleDescription")));
			this.Default.AccessibleName = ((string)(resources.GetObject("Default.AccessibleName")));
			this.Default.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Default.Anchor")));
			this.Default.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Default.BackgroundImage")));
			this.Default.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Default.Dock")));
			this.Default.Enabled = ((bool)(resources.GetObject("Default.Enabled")));
			this.Default.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Default.FlatStyle")));
			this.Default.Font = ((System.Drawing.Font)(resources.GetObject("Default.Font")));
			this.Default.Image = ((System.Drawing.Image)(resources.GetObject("Default.Image")));
			this.Default.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Default.ImageAlign")));
			this.Default.ImageIndex = ((int)(resources.GetObject("Default.ImageIndex")));
			this.Default.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Default.ImeMode")));
			this.Default.Location = ((System.Drawing.Point)(resources.GetObject("Default.Location")));
			this.Default.Name = "Default";
			this.Default.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Default.RightToLeft")));
			this.Default.Size = ((System.Drawing.Size)(resources.GetObject("Default.Size")));
			this.Default.TabIndex = ((int)(resources.GetObject("Default.TabIndex")));
			this.Default.Text = resources.GetString("Default.Text");
			this.Default.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Default.TextAlign")));
			this.Default.Visible = ((bool)(resources.GetObject("Default.Visible")));
			this.Default.Click += new System.EventHandler(this.Default_Click);
			// 
			// MachineSIOControl
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.chBCC);
			this.Controls.Add(this.lbStation);
			this.Controls.Add(this.ndStation);
			this.Controls.Add(this.Default);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MachineSIOControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			((System.ComponentModel.ISupportInitialize)(this.ndStation)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		//---------------
		// public 
		//---------------
		public override uint DoDataExchange(bool bSave) 
		{
			if (bSave)
			{
				uint uiStation;

				// Reads the typed text rather than Value, so an uncommitted entry is checked too.
				// For example, typing 40 resets the text to iStation and returns 0xFFFF, so
				// nothing is saved.
				uiStation = uint.Parse(ndStation.Text);
				if (uiStation > 31)
				{
					ndStation.Text = iStation.ToString();
					return(0xFFFF);
				}
			}
			DDX_Check(bSave, chBCC, String.Format("[node],{0}", "BCC"));
			DDX_Text(bSave, ndStation, String.Format("[node],{0}", "station"));
			// Updated after each successful exchange so that a later rejected save can restore it.
			iStation = (int)ndStation.Value;
			return 0;
		}

		private void Default_Click(object sender, System.EventArgs e) {
			SetDefaultValue();
		}
	}
}
