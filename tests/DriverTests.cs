/*
 * Exercises the driver's entry point the way the editor calls it. Each test asks NewGUI for the
 * page of a group and loads it with DoDataExchange(false). It then edits the page's controls by
 * name and saves with DoDataExchange(true). Finally it checks the settings table, a second page
 * built from the same table, or the summaries. Loading before editing matters: a control's first
 * exchange records what it showed, and a Default button shows those values again.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComSystem.BaseClasses.EditDriver;
using Xunit;

namespace ComSystem.Drivers.LS_GMCNT.Tests
{
	/// <summary>
	/// The driver's jobs, through DriverProperty as the editor calls it. Each test takes its own
	/// driver id, since the settings of an id last for the whole run.
	/// </summary>
	public class DriverTests
	{
		static T Get<T>( DriverControl Page, string strName ) where T : Control
		{
			// ControlGet searches nested controls too, so radios inside a row panel are found. An
			// unknown name throws, since Find then returns an empty array.
			return (T)Page.ControlGet( strName );
		}

		[Fact]
		public void PortPageSavesEachKeyAndANewPageLoadsIt()
		{
			DriverProperty	Driver = new DriverProperty();
			DriverControl	Page = (DriverControl)Driver.NewGUI( 1, "guiportsio" );
			// Nothing is stored yet for id 1, so this load changes no control but records each
			// one's shown value as its default.
			Page.DoDataExchange( false );
			Get<RadioButton>( Page, "rdRS422_4" ).Checked = true;
			// Position 6 of the port page's speed list is 115200, which the expected codes below
			// show saved as 1152.
			Get<ComboBox>( Page, "cbSpeed" ).SelectedIndex = 6;
			Get<RadioButton>( Page, "rdLength7" ).Checked = true;
			Get<RadioButton>( Page, "rdParityOdd" ).Checked = true;
			Get<RadioButton>( Page, "rdStop2" ).Checked = true;
			Get<NumericUpDown>( Page, "udTimeout" ).Value = 9;
			Get<NumericUpDown>( Page, "udRetry" ).Value = 4;
			Get<NumericUpDown>( Page, "udTxWait" ).Value = 7;
			Assert.Equal( 0u, Page.DoDataExchange( true ) );
			// The expected codes follow the keys in order; flow saves 1 although its only radio is
			// None.
			Assert.Equal( new[]{ "4", "1152", "1", "4", "2", "1", "9", "4", "7" }, new[]{ "siotype", "speed", "length",
				"parity", "stop", "flow", "timeout", "retry", "txwait" }.Select( Key => Driver.DriverAPIs( 1 )["[sio]," + Key] ) );

			DriverControl	Again = (DriverControl)Driver.NewGUI( 1, "guiportsio" );
			Again.DoDataExchange( false );
			Assert.True( Get<RadioButton>( Again, "rdRS422_4" ).Checked );
			Assert.Equal( 6, Get<ComboBox>( Again, "cbSpeed" ).SelectedIndex );
			Assert.True( Get<RadioButton>( Again, "rdLength7" ).Checked );
			Assert.True( Get<RadioButton>( Again, "rdParityOdd" ).Checked );
			Assert.True( Get<RadioButton>( Again, "rdStop2" ).Checked );
			Assert.Equal( new decimal[]{ 9, 4, 7 }, new[]{ "udTimeout", "udRetry", "udTxWait" }.Select( Name => Get<NumericUpDown>( Again, Name ).Value ) );

			// Row 5 of the port table is flow, so its radios sit in panel5. The driver disables
			// that row and hides the station row.
			Assert.False( Get<Panel>( Again, "panel5" ).Enabled );
			Assert.False( Get<Label>( Again, "lbFlow" ).Enabled );
			Assert.False( Get<Label>( Again, "lbStation" ).Visible );
			Assert.False( Get<NumericUpDown>( Again, "udStation" ).Visible );
			Assert.True( Get<NumericUpDown>( Again, "udTimeout" ).Visible );
			Button	Default = Get<Button>( Again, "bnDefault" );
			// The Default button is expected at the page's bottom-right corner, its location being
			// the page size less its own size.
			Assert.Equal( new Point( Again.Width - Default.Width, Again.Height - Default.Height ), Default.Location );
		}

		[Fact]
		public void PortPageDefaultButtonShowsTheDefaultsAgain()
		{
			DriverProperty	Driver = new DriverProperty();
			// These settings are stored before the page exists, so the load shows them: siotype 2
			// checks rdRS422_2.
			foreach( string Setting in new[]{ "siotype=2", "speed=1152", "length=1", "parity=2", "stop=2", "timeout=9", "retry=4", "txwait=7" } )
				Driver.DriverAPIs( 8 )["[sio]," + Setting.Split( '=' )[0]] = Setting.Split( '=' )[1];
			DriverControl	Page = (DriverControl)Driver.NewGUI( 8, "guiportsio" );
			Page.DoDataExchange( false );
			Assert.True( Get<RadioButton>( Page, "rdRS422_2" ).Checked );

			// The defaults were captured at the first load, before the stored values were shown.
			// So the click brings back RS-232C, 9600, 8 bits, no parity, 1 stop bit, 3, 2 and 0.
			Get<Button>( Page, "bnDefault" ).PerformClick();
			Assert.All( new[]{ "rdRS232c", "rdLength8", "rdParityNone", "rdStop1" }, Name => Assert.True( Get<RadioButton>( Page, Name ).Checked ) );
			Assert.Equal( "9600", Get<ComboBox>( Page, "cbSpeed" ).SelectedItem );
			Assert.Equal( new decimal[]{ 3, 2, 0 }, new[]{ "udTimeout", "udRetry", "udTxWait" }.Select( Name => Get<NumericUpDown>( Page, Name ).Value ) );
		}

		[Fact]
		public void NewGUIGivesThePageOfEachGroup()
		{
			DriverProperty	Driver = new DriverProperty();
			// The three device groups share one exact page type and differ only in what
			// ControlInitialize fills in.
			foreach( var Group in new[]{ ( "guiportsio", typeof( PortSIOControl ) ), ( "guimachinesio", typeof( MachineSIOControl ) ),
				( "guibitdevice", typeof( DeviceControl ) ), ( "guiworddevice", typeof( DeviceControl ) ), ( "guidsystemdevice", typeof( DeviceControl ) ) } )
			{
				DriverControl	Page = (DriverControl)Driver.NewGUI( 3, Group.Item1 );
				Assert.IsType( Group.Item2, Page );
				Assert.Equal( Group.Item1, Page.Group );
				Assert.Same( Driver.DriverAPIs( 3 ), Page.DriverAPIs );
			}
			// A group with no page gives null, so InQuiry answers 0 for it.
			Assert.Null( Driver.NewGUI( 3, "guiunknown" ) );
		}

		[Fact]
		public void NodePageSavesBccAndStationAndRejectsAStationAbove31()
		{
			DriverProperty	Driver = new DriverProperty();
			DriverControl	Page = (DriverControl)Driver.NewGUI( 4, "guimachinesio" );
			Page.DoDataExchange( false );
			Get<CheckBox>( Page, "chBCC" ).Checked = true;
			Get<NumericUpDown>( Page, "ndStation" ).Value = 5;
			Assert.Equal( 0u, Page.DoDataExchange( true ) );

			DriverControl	Again = (DriverControl)Driver.NewGUI( 4, "guimachinesio" );
			Again.DoDataExchange( false );
			CheckBox		BCC = Get<CheckBox>( Again, "chBCC" );
			NumericUpDown	Station = Get<NumericUpDown>( Again, "ndStation" );
			Assert.True( BCC.Checked );
			Assert.Equal( 5m, Station.Value );

			BCC.Checked = false;
			// Controls[1] is the up-down's edit box; writing there changes its text without going
			// through Value and its range.
			Station.Controls[1].Text = "40";	// typed into the field's text box
			// 40 is above 31, so the save is refused with 0xFFFF. The station text goes back to 5,
			// and the table keeps BCC at 1 although it was unchecked.
			Assert.Equal( 0xFFFFu, Again.DoDataExchange( true ) );
			Assert.Equal( "5", Station.Text );
			Assert.Equal( "1", Driver.DriverAPIs( 4 )["[node],BCC"] );

			BCC.Checked = true;
			// This page's button is named Default. Its defaults were recorded at this page's first
			// load, before the stored 1 and 5 were shown.
			Get<Button>( Again, "Default" ).PerformClick();
			Assert.False( BCC.Checked );
			Assert.Equal( 0m, Station.Value );
		}

		[Fact]
		public void DevicePagesListTheTypesOfTheirGroup()
		{
			DriverProperty	Driver = new DriverProperty();
			foreach( var Group in new[]{ ( "guibitdevice", new[]{ "%IX", "%QX", "%MX" } ), ( "guiworddevice", new[]{ "%IW", "%QW", "%MW" } ),
				( "guidsystemdevice", new[]{ "%MW" } ) } )
			{
				DeviceControl	Page = (DeviceControl)Driver.NewGUI( 5, Group.Item1 );
				Page.ControlInitialize( Group.Item1, 0, "" );
				Assert.Equal( Group.Item2, Get<ComboBox>( Page, "ComboDeviceType" ).Items.Cast<string>() );
				// The codes run 0x80 to 0x82, and Skip drops the leading ones for shorter lists.
				// So the single %MW of guidsystemdevice sits under 0x82.
				Assert.Equal( Group.Item2, new[]{ 0x80, 0x81, 0x82 }.Skip( 3 - Group.Item2.Length ).Select( Code => Page.m_Tbl[Code] ) );
				Assert.Equal( Group.Item2.Length, Page.m_Tbl.Count );
			}
			DeviceControl	Other = new DeviceControl();
			// A plain DeviceControl fills nothing, whatever the group.
			Other.ControlInitialize( "guiportsio", 0, "" );
			Assert.Empty( Get<ComboBox>( Other, "ComboDeviceType" ).Items );
		}

		[Fact]
		public void SummariesCarryTheSavedValuesUnderTheirTitles()
		{
			DriverProperty	Driver = new DriverProperty();
			DriverControl	Node = (DriverControl)Driver.NewGUI( 6, "guimachinesio" );
			Node.DoDataExchange( false );
			Get<CheckBox>( Node, "chBCC" ).Checked = true;
			Get<NumericUpDown>( Node, "ndStation" ).Value = 7;
			Node.DoDataExchange( true );
			DriverControl	Port = (DriverControl)Driver.NewGUI( 6, "guiportsio" );
			Port.DoDataExchange( false );
			Port.DoDataExchange( true );

			// The port page was saved untouched, so its summary lines carry the defaults, 9600
			// appearing as 0096.
			Assert.Equal( "BCC: 1\r\nStation: 7\r\n", Driver.GetPropertySummary( 6, "[node,summary]" ) );
			string	Sio = (string)Driver.GetPropertySummary( 6, "[sio,summary]" );
			Assert.Contains( "Speed: 0096\r\n", Sio );
			Assert.Contains( "Timeout: 3\r\n", Sio );
			// A key with no summary of its own gives null.
			Assert.Null( Driver.GetPropertySummary( 6, "[port,summary]" ) );
		}

		[Fact]
		public void NameAndMakerComeFromTheStringResource()
		{
			DriverProperty	Driver = new DriverProperty();
			Assert.Equal( "LS_GMCNT", Driver.GetPropertyName( 7 ) );
			Assert.Equal( "LS", Driver.GetPropertyMakerName( 7 ) );
		}

		[Fact]
		public void InQuiryAnswersOneWhereThereIsAPage()
		{
			DriverProperty	Driver = new DriverProperty();
			Assert.Equal( 1u, Driver.InQuiry( 2, "guiportsio" ) );
			Assert.Equal( 0u, Driver.InQuiry( 2, "guiunknown" ) );
		}
	}
}
