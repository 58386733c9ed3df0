// Stands in for the screen editor's base classes, which can't be had: the driver's entry point that
// the editor creates, and the settings table of each driver id.
using System;
using System.Collections;

namespace ComSystem.BaseClasses.EditDriver
{
	/// <summary>
	/// What NewGUI hands to the editor: a settings page.
	/// </summary>
	public interface IDriverControl
	{
	}

	/// <summary>
	/// The editor's view of a driver. A driver derives from it and answers the virtual calls.
	/// </summary>
	public class DriverProperty
	{
		static Hashtable	s_APIsTbl = new Hashtable();

		/// <summary>
		/// The settings of a driver id, key to string value: the same table for the whole run.
		/// </summary>
		public Hashtable DriverAPIs( uint DriverID )
		{
			if( !s_APIsTbl.Contains( DriverID ) ) s_APIsTbl[DriverID] = new Hashtable();
			return (Hashtable)s_APIsTbl[DriverID];
		}

		public virtual IDriverControl NewGUI( uint DriverID, string Group )
		{
			return null;
		}

		/// <summary>
		/// 1 where the driver offers a page for the key, else 0.
		/// </summary>
		public virtual UInt32 InQuiry( uint DriverID, string Key )
		{
			IDisposable	Page = NewGUI( DriverID, Key ) as IDisposable;
			if( Page == null ) return 0;
			Page.Dispose();
			return 1;
		}

		public virtual object GetPropertySummary( UInt32 DriverID, string strKey )
		{
			return null;
		}

		public virtual object GetPropertyName( uint DriverID )
		{
			return null;
		}

		public virtual object GetPropertyMakerName( uint DriverID )
		{
			return null;
		}
	}
}
