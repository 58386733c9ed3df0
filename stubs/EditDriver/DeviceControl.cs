// Stands in for the screen editor's base classes, which can't be had: the device page, whose type
// combo the driver fills.
using System;
using System.Collections;
using System.Windows.Forms;

namespace ComSystem.BaseClasses.EditDriver
{
	/// <summary>
	/// A device page with the combo ComboDeviceType.
	/// </summary>
	public class DeviceControl : DriverControl
	{
		/// <summary>
		/// Device type code to the prefix that the combo lists.
		/// </summary>
		public Hashtable	m_Tbl;
		/// <summary>
		/// What stands between the parts of an address.
		/// </summary>
		protected string	m_Separator = "";

		public DeviceControl()
		{
			ComboBox	Combo = new ComboBox();
			Combo.Name = "ComboDeviceType";
			Combo.DropDownStyle = ComboBoxStyle.DropDownList;
			Controls.Add( Combo );
		}

		public void SetSeparator( string strSeparator )
		{
			m_Separator = strSeparator;
		}

		public virtual void ControlInitialize( string strGroup, UInt16 usModel, string strAddress )
		{
		}
	}
}
