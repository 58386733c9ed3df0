/*
 * Acts as this driver's factory and property source. NewGUI maps a group name to the matching
 * editor control, then hands it the driver's API object and the group. GetPropertySummary reuses
 * NewGUI to build a control only to read its summary. The name lookups read strings from a
 * resource set named after this class's namespace, using the current UI culture.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using ComSystem.BaseClasses.EditDriver;

namespace ComSystem.Drivers.LS_GMCNT 
{
	/// <summary>
	/// DriverProperty の概要の説明です。
	/// </summary>
	public class DriverProperty : ComSystem.BaseClasses.EditDriver.DriverProperty

	{
		public DriverProperty()
		{
		}

		//---------------
		// public 
		//---------------
		public override IDriverControl NewGUI(uint DriverID, string Group)
		{
			DriverControl		Control;

			Control = null ;
			// Group names are matched exactly and case-sensitively. Any other name returns null
			// before DriverAPIs is requested.
			if( Group == "guiportsio" ) 
			{
				// PortSIOControl
				Control = new PortSIOControl();
			}
			else if( Group == "guimachinesio" )
			{
				// MachineSIOControl
				Control = new MachineSIOControl();
			}
			else if( Group == "guibitdevice" )
			{
				// DeviceControl
				Control = new DeviceControl();
			}
			else if( Group == "guiworddevice" )
			{
				// DeviceControl
				Control = new DeviceControl();
			}
			else if( Group == "guidsystemdevice" )
			{
				// DeviceControl
				Control = new DeviceControl();
			}
			else return null;

			// These values are set after construction. MachineSIOControl already sets Group in its
			// own constructor, and this line overwrites it with the same name.
			Control.DriverAPIs	= DriverAPIs( DriverID );
			Control.Group		= Group;
			return Control;
		}
		

		public override UInt32 InQuiry(	uint	DriverID, 
										string	Key)
		{
			// Adds nothing of its own; the base class answers every key.
			return base.InQuiry(DriverID, Key);
		}

		public override object GetPropertySummary(	UInt32 DriverID, string strKey )
		{
			DriverControl	Control;

			Control = null;
			// Only the two summary keys are handled, and any other key returns null. The control
			// is created solely so that GetSummary can be called on it.
			switch(strKey)
			{
				case "[node,summary]":
					Control = NewGUI(DriverID, "guimachinesio") as DriverControl;
					break ;
				case "[sio,summary]":
					Control = NewGUI(DriverID, "guiportsio") as DriverControl;
					break;
			}
			if( Control == null ) return null;
			return Control.GetSummary();
		}

		public override object GetPropertyName( uint DriverID )
		{
			string	strClass;
			// With the namespace ComSystem.Drivers.LS_GMCNT, the base name becomes
			// ComSystem.Drivers.LS_GMCNT.String, and it is looked up in this assembly.
			strClass = String.Format( "{0}.String", this.GetType().Namespace );
			ResourceManager		ResMgr;
			ResMgr = new ResourceManager( strClass, System.Reflection.Assembly.GetExecutingAssembly() );
			return( ResMgr.GetString( "Name" ) );
		}

		public override object GetPropertyMakerName( uint DriverID )
		{
			string	strClass;
			// A new ResourceManager is built on each call, in the same way as in GetPropertyName.
			strClass = String.Format( "{0}.String", this.GetType().Namespace );
			ResourceManager		ResMgr;
			ResMgr = new ResourceManager( strClass, System.Reflection.Assembly.GetExecutingAssembly() );
			return( ResMgr.GetString( "MakerName" ) );
		}

	}
}
