// Stands in for the screen editor's base classes, which can't be had: the shared serial port page.
// Its Default button is left for the driver to wire.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ComSystem.BaseClasses.EditDriver
{
	/// <summary>
	/// The serial port page, built from s_RowTbl.
	/// </summary>
	public class PortSIOControl : DriverControl
	{
		/// <summary>
		/// One row a key: the key, its title, its default, then the names and texts of its radios,
		/// which sit in panel{row}, or the name of its one control (cb a combo, ud an up-down).
		/// </summary>
		static readonly string[][] s_RowTbl = {
			new string[]{ "siotype",	"SIO type",	"rdRS232c",	"rdRS232c", "RS-232C", "rdRS422_2", "RS-422 2w", "rdRS422_4", "RS-422 4w" },
			new string[]{ "speed",		"Speed",	"9600",		"cbSpeed" },
			new string[]{ "length",		"Data length",	"rdLength8",	"rdLength7", "7 bits", "rdLength8", "8 bits" },
			new string[]{ "parity",		"Parity",	"rdParityNone",	"rdParityNone", "None", "rdParityEven", "Even", "rdParityOdd", "Odd" },
			new string[]{ "stop",		"Stop bits",	"rdStop1",	"rdStop1", "1 bit", "rdStop2", "2 bits" },
			new string[]{ "flow",		"Flow control",	"rdFlowNone",	"rdFlowNone", "None" },
			new string[]{ "timeout",	"Timeout",	"3",		"udTimeout" },
			new string[]{ "retry",		"Retry",	"2",		"udRetry" },
			new string[]{ "txwait",		"TX wait",	"0",		"udTxWait" },
			new string[]{ "station",	"Station",	"0",		"udStation" },
		};

		public PortSIOControl()
		{
			Size = new Size( 400, 320 );
			for( int i = 0; i < s_RowTbl.Length; i++ )
			{
				string[]	Row = s_RowTbl[i];
				Label		Title = new Label();
				Control		Field;
				Title.Name = "lb" + Char.ToUpper( Row[0][0] ) + Row[0].Substring( 1 );
				Title.Text = Row[1];
				Title.SetBounds( 8, 8 + i * 28, 100, 24 );
				if( Row[3].StartsWith( "cb" ) )
				{
					ComboBox	Combo = new ComboBox();
					Combo.DropDownStyle = ComboBoxStyle.DropDownList;
					Combo.Items.AddRange( new object[]{ "2400", "4800", "9600", "19200", "38400", "57600", "115200" } );
					Combo.SelectedItem = Row[2];
					Field = Combo;
				}
				else if( Row[3].StartsWith( "ud" ) )
				{
					NumericUpDown	UpDown = new NumericUpDown();
					UpDown.Value = Decimal.Parse( Row[2] );
					Field = UpDown;
				}
				else
				{
					Field = new Panel();
					for( int j = 3; j < Row.Length; j += 2 )
					{
						RadioButton	Radio = new RadioButton();
						Radio.Name = Row[j];
						Radio.Text = Row[j + 1];
						Radio.Checked = Row[j] == Row[2];
						Radio.SetBounds( (j - 3) * 45, 0, 90, 24 );
						Field.Controls.Add( Radio );
					}
				}
				Field.Name = Field is Panel ? "panel" + i : Row[3];
				Field.SetBounds( 110, 8 + i * 28, 280, 24 );
				Controls.Add( Title );
				Controls.Add( Field );
				// The station is shown only by drivers that bind it, so it has no summary line here.
				if( Row[0] != "station" ) m_TitleTbl["[sio]," + Row[0]] = Row[1];
			}
			Button	Default = new Button();
			Default.Name = "bnDefault";
			Default.Text = "Default";
			Default.Size = new Size( 75, 23 );
			Controls.Add( Default );
		}
	}
}
