// Stands in for the screen editor's base classes, which can't be had: a settings page that binds its
// controls to keys of the driver's settings table.
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;

namespace ComSystem.BaseClasses.EditDriver
{
	/// <summary>
	/// A settings page. Each DDX_XXX call loads (bSave false) or saves (bSave true) one control under
	/// a key of DriverAPIs; where nothing is stored, a load leaves the control as it is.
	/// </summary>
	public class DriverControl : UserControl, IDriverControl
	{
		public Hashtable	DriverAPIs;
		public string		Group;
		/// <summary>
		/// Key to title, for GetSummary.
		/// </summary>
		protected SortedList	m_TitleTbl = new SortedList();
		/// <summary>
		/// Each bound control to what it showed before its first exchange. An up-down's value is
		/// set and read as a number, since its text is parsed only when it loses the focus.
		/// </summary>
		Hashtable	m_DefaultTbl = new Hashtable();

		public virtual UInt32 DoDataExchange( bool bSave )
		{
			return 0;
		}

		public void DDX_Check( bool bSave, CheckBox Check, string strKey )
		{
			Bind( Check );
			if( bSave ) DriverAPIs[strKey] = Check.Checked ? "1" : "0";
			else if( DriverAPIs.Contains( strKey ) ) Check.Checked = (string)DriverAPIs[strKey] == "1";
		}

		public void DDX_Text( bool bSave, Control Ctrl, string strKey )
		{
			Bind( Ctrl );
			if( bSave ) DriverAPIs[strKey] = Ctrl.Text;
			else if( DriverAPIs.Contains( strKey ) )
				Show( Ctrl, Ctrl is NumericUpDown ? (object)Decimal.Parse( (string)DriverAPIs[strKey] ) : DriverAPIs[strKey] );
		}

		/// <summary>
		/// Radios of one key each carry their code; the checked one is saved.
		/// </summary>
		public void DDX_Radio( bool bSave, string strName, string strKey, string strCode )
		{
			RadioButton	Radio = (RadioButton)ControlGet( strName );
			// Its siblings are bound with it, since loading it unchecks them.
			foreach( Control Sibling in Radio.Parent.Controls ) Bind( Sibling );
			if( bSave ) { if( Radio.Checked ) DriverAPIs[strKey] = strCode; }
			else if( DriverAPIs.Contains( strKey ) ) Radio.Checked = (string)DriverAPIs[strKey] == strCode;
		}

		/// <summary>
		/// Codes[i] is saved for the item at position i.
		/// </summary>
		public void DDX_Combo( bool bSave, string strName, string strKey, string[] Codes )
		{
			ComboBox	Combo = (ComboBox)Bind( ControlGet( strName ) );
			if( bSave ) DriverAPIs[strKey] = Codes[Combo.SelectedIndex];
			else if( DriverAPIs.Contains( strKey ) ) Combo.SelectedIndex = Array.IndexOf( Codes, DriverAPIs[strKey] );
		}

		/// <summary>
		/// Shows again, without storing, what each bound control showed before its first exchange.
		/// </summary>
		public void SetDefaultValue()
		{
			foreach( DictionaryEntry Entry in m_DefaultTbl ) Show( (Control)Entry.Key, Entry.Value );
		}

		/// <summary>
		/// One line "title: value" for each key of m_TitleTbl, in key order.
		/// </summary>
		public string GetSummary()
		{
			StringBuilder	Summary = new StringBuilder();
			foreach( DictionaryEntry Entry in m_TitleTbl )
				Summary.AppendFormat( "{0}: {1}\r\n", Entry.Value, DriverAPIs[Entry.Key] );
			return Summary.ToString();
		}

		public Control ControlGet( string strName )
		{
			return Controls.Find( strName, true )[0];
		}

		public void ControlEnable( string strName, bool bEnable )
		{
			ControlGet( strName ).Enabled = bEnable;
		}

		public void ControlShow( string strName, bool bShow )
		{
			ControlGet( strName ).Visible = bShow;
		}

		Control Bind( Control Ctrl )
		{
			if( !m_DefaultTbl.Contains( Ctrl ) ) m_DefaultTbl[Ctrl] = Shown( Ctrl );
			return Ctrl;
		}

		static object Shown( Control Ctrl )
		{
			if( Ctrl is CheckBox ) return ((CheckBox)Ctrl).Checked;
			if( Ctrl is RadioButton ) return ((RadioButton)Ctrl).Checked;
			if( Ctrl is ComboBox ) return ((ComboBox)Ctrl).SelectedIndex;
			if( Ctrl is NumericUpDown ) return ((NumericUpDown)Ctrl).Value;
			return Ctrl.Text;
		}

		static void Show( Control Ctrl, object Value )
		{
			if( Ctrl is CheckBox ) ((CheckBox)Ctrl).Checked = (bool)Value;
			else if( Ctrl is RadioButton ) ((RadioButton)Ctrl).Checked = (bool)Value;
			else if( Ctrl is ComboBox ) ((ComboBox)Ctrl).SelectedIndex = (int)Value;
			else if( Ctrl is NumericUpDown ) ((NumericUpDown)Ctrl).Value = (decimal)Value;
			else Ctrl.Text = (string)Value;
		}
	}
}
