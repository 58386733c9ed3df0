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
			return (T)Page.ControlGet( strName );
		}

		[Fact]
		public void PortPageSavesEachKeyAndANewPageLoadsIt()
		{
			DriverProperty	Driver = new DriverProperty();
			DriverControl	Page = (DriverControl)Driver.NewGUI( 1, "guiportsio" );
			Page.DoDataExchange( false );
			Get<RadioButton>( Page, "rdRS422_4" ).Checked = true;
			Get<ComboBox>( Page, "cbSpeed" ).SelectedIndex = 6;
			Get<RadioButton>( Page, "rdLength7" ).Checked = true;
			Get<RadioButton>( Page, "rdParityOdd" ).Checked = true;
			Get<RadioButton>( Page, "rdStop2" ).Checked = true;
			Get<NumericUpDown>( Page, "udTimeout" ).Value = 9;
			Get<NumericUpDown>( Page, "udRetry" ).Value = 4;
			Get<NumericUpDown>( Page, "udTxWait" ).Value = 7;
			Assert.Equal( 0u, Page.DoDataExchange( true ) );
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

			Assert.False( Get<Panel>( Again, "panel5" ).Enabled );
			Assert.False( Get<Label>( Again, "lbFlow" ).Enabled );
			Assert.False( Get<Label>( Again, "lbStation" ).Visible );
			Assert.False( Get<NumericUpDown>( Again, "udStation" ).Visible );
			Assert.True( Get<NumericUpDown>( Again, "udTimeout" ).Visible );
			Button	Default = Get<Button>( Again, "bnDefault" );
			Assert.Equal( new Point( Again.Width - Default.Width, Again.Height - Default.Height ), Default.Location );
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
