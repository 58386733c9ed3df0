// Stands in for the screen editor, which can't be had: loads a driver's assembly, opens a tab for
// each of its pages, and on OK saves them and prints the summaries.
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ComSystem.BaseClasses.EditDriver.Host
{
	static class Program
	{
		static readonly string[]	s_GroupTbl = { "guiportsio", "guimachinesio", "guibitdevice", "guiworddevice", "guidsystemdevice" };

		/// <summary>
		/// args[0] is the path of the driver's assembly.
		/// </summary>
		[STAThread]
		static void Main( string[] args )
		{
			Type			DriverType = Assembly.LoadFrom( args[0] ).GetTypes().First( Type => Type.IsSubclassOf( typeof( DriverProperty ) ) );
			DriverProperty	Driver = (DriverProperty)Activator.CreateInstance( DriverType );
			Form			Window = new Form();
			TabControl		Tabs = new TabControl();
			Button			OK = new Button();
			Window.Text = String.Format( "{0} ({1})", Driver.GetPropertyName( 1 ), Driver.GetPropertyMakerName( 1 ) );
			Console.WriteLine( Window.Text );
			foreach( string Group in s_GroupTbl )
			{
				DriverControl	Page = (DriverControl)Driver.NewGUI( 1, Group );
				if( Page is DeviceControl ) ((DeviceControl)Page).ControlInitialize( Group, 0, "" );
				else Page.DoDataExchange( false );
				TabPage	Tab = new TabPage( Group );
				Tab.Controls.Add( Page );
				Tabs.TabPages.Add( Tab );
			}
			OK.Text = "OK";
			OK.Click += delegate
			{
				bool	bRejected = false;
				foreach( TabPage Tab in Tabs.TabPages )
				{
					if( ((DriverControl)Tab.Controls[0]).DoDataExchange( true ) == 0 ) continue;
					Console.WriteLine( "{0}: rejected", Tab.Text );
					bRejected = true;
				}
				if( bRejected ) return;
				Console.Write( Driver.GetPropertySummary( 1, "[node,summary]" ) );
				Console.Write( Driver.GetPropertySummary( 1, "[sio,summary]" ) );
				Window.Close();
			};
			Tabs.Dock = DockStyle.Fill;
			OK.Dock = DockStyle.Bottom;
			Window.Controls.Add( Tabs );
			Window.Controls.Add( OK );
			Window.ClientSize = new Size( 520, 390 );
			Application.Run( Window );
		}
	}
}
