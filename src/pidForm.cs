/*
 * Shows a dialog where the user picks how many PID filters to use, from 0 to 8, and types a number
 * for each one, then packs those numbers into a byte buffer and hands them back to the caller.
 * Choosing a count in the drop-down enables that many of the eight text boxes, which accept only
 * typed digits. On OK the enabled boxes are checked, each value is written as a high byte and a
 * low byte into buffer[10] through buffer[25], and the count goes into buffer[26]. If a count
 * above zero was chosen, the user is asked to confirm, and only a Yes copies those seventeen bytes
 * into ReturnValue1 to ReturnValue17 and sets ReturnFlag1 to 1.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace Qam_Headend_Interface
{
	/// <summary>
	/// Meant to be shown as a dialog. Each button path that closes the form sets DialogResult to
	/// OK, the Iptal button included, so a caller learns whether new values were stored from
	/// ReturnFlag1, not from the dialog result.
	/// </summary>
	public class pidForm : Form
	{
		// 1...8 filtre
		private int pidFilter1 = 0;
		private int pidFilter2 = 0;
		private int pidFilter3 = 0;
		private int pidFilter4 = 0;
		private int pidFilter5 = 0;
		private int pidFilter6 = 0;
		private int pidFilter7 = 0;
		private int pidFilter8 = 0;
		
		/// <summary>
		/// Working area filled by the OK handler, which writes only indices 10 to 26. The array
		/// lives as long as the form, so values from one OK click stay until the next click
		/// overwrites them.
		/// </summary>
		public byte[] buffer = new byte[64];
		int[] pidFilter = new int[7];

		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.ComboBox numFilterBox;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.PictureBox pictureBox6;
		private System.Windows.Forms.Button pidOKbutton;
		public System.Windows.Forms.TextBox pidBox8;
		public System.Windows.Forms.TextBox pidBox7;
		public System.Windows.Forms.TextBox pidBox6;
		public System.Windows.Forms.TextBox pidBox5;
		public System.Windows.Forms.TextBox pidBox4;
		public System.Windows.Forms.TextBox pidBox3;
		public System.Windows.Forms.TextBox pidBox2;
		public System.Windows.Forms.TextBox pidBox1;
		private System.Windows.Forms.Button pidCancelButton;
		
		/// <summary>
		/// ReturnValue1 to ReturnValue16 come in pairs, one pair per filter. The odd-numbered
		/// property holds the high byte and the even-numbered one the low byte, copied from
		/// buffer[10] to buffer[25] only when the user confirms with Yes. Filter 1 uses
		/// ReturnValue1 and ReturnValue2, and filter 8 uses ReturnValue15 and ReturnValue16.
		/// </summary>
		public byte ReturnValue1
		{
			get;
			set;
		}
		
		public byte ReturnValue2
		{
			get;
			set;
		}
		
		public byte ReturnValue3
		{
			get;
			set;
		}
		
		public byte ReturnValue4
		{
			get;
			set;
		}
		
		public byte ReturnValue5
		{
			get;
			set;
		}
		
		public byte ReturnValue6
		{
			get;
			set;
		}
		
		public byte ReturnValue7
		{
			get;
			set;
		}
		
		public byte ReturnValue8
		{
			get;
			set;
		}
		
		/// <summary>
		/// Holds the filter count from buffer[26], 0 to 8, set together with the other ReturnValue
		/// properties on Yes.
		/// </summary>
		public byte ReturnValue9
		{
			get;
			set;
		}
		
		public byte ReturnValue10
		{
			get;
			set;
		}
		
		public byte ReturnValue11
		{
			get;
			set;
		}
		
		public byte ReturnValue12
		{
			get;
			set;
		}
		
		public byte ReturnValue13
		{
			get;
			set;
		}
		
		public byte ReturnValue14
		{
			get;
			set;
		}
		
		public byte ReturnValue15
		{
			get;
			set;
		}
		
		public byte ReturnValue16
		{
			get;
			set;
		}
		
		public byte ReturnValue17
		{
			get;
			set;
		}
		
		/// <summary>
		/// Set to 1 only by the Yes branch of the OK handler. Every other way of closing leaves it
		/// at its previous value, which is 0 for a new form.
		/// </summary>
		public int ReturnFlag1
		{
			get;
			set;
		}

		/// <summary>
		/// Set to 1 by the drop-down handler when a count from 1 to 8 is chosen, and back to 0 for
		/// no selection or a count of 0. The OK handler asks for confirmation, and so can fill the
		/// ReturnValue properties, only while this is 1.
		/// </summary>
		public int numFilterBoxChangedFlag = 0;
		
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// After setup all eight boxes are disabled and the drop-down has no selection. Pressing OK
		/// straight away therefore takes the no-selection path and closes without asking.
		/// </summary>
		public pidForm()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
		
		/// <summary>
		/// Lets through only digits and Backspace. Together with MaxLength 5, this keeps each box
		/// to at most five digits. Values from 32768 to 99999 still get past here; OK turns them
		/// away with "PID Giriniz!".
		/// </summary>
		void pidBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Backspace must be let through explicitly because it reaches KeyPress as a character,
			// (char)8, and would otherwise be blocked like any other non-digit.
			if (!Char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back)
		    {
		        e.Handled = true;
		    }
		}
		
		/// <summary>
		/// Enables the first N boxes, where N is the selected index. The items are "0" to "8" in
		/// order, so the index equals the chosen count. For example, index 3 enables pidBox1 to
		/// pidBox3 and disables pidBox4 to pidBox8. Disabled boxes keep any text they had, but the
		/// OK handler reads only the enabled ones.
		/// </summary>
		void numFilterBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			numFilterBoxChangedFlag = 1;
			
			// No selection is treated like a count of zero: every box is disabled and the flag is
			// cleared again.
			if(numFilterBox.SelectedIndex == -1)
			{
				pidBox1.Enabled = false;
				pidBox2.Enabled = false;
				pidBox3.Enabled = false;
				pidBox4.Enabled = false;
				pidBox5.Enabled = false;
				pidBox6.Enabled = false;
				pidBox7.Enabled = false;
				pidBox8.Enabled = false;
				numFilterBoxChangedFlag = 0;
			}
			
			// A count of 0 means no filters. All boxes are off and OK asks nothing, so the zeros
			// it writes to buffer are never copied to the ReturnValue properties.
			if(numFilterBox.SelectedIndex == 0)
			{
				pidBox1.Enabled = false;
				pidBox2.Enabled = false;
				pidBox3.Enabled = false;
				pidBox4.Enabled = false;
				pidBox5.Enabled = false;
				pidBox6.Enabled = false;
				pidBox7.Enabled = false;
				pidBox8.Enabled = false;
				numFilterBoxChangedFlag = 0;
			}
			
			// For counts 1 to 8 the flag keeps the 1 set on entry, so OK will ask for
			// confirmation.
			if(numFilterBox.SelectedIndex == 1)
			{
				pidBox1.Enabled = true;
				pidBox2.Enabled = false;
				pidBox3.Enabled = false;
				pidBox4.Enabled = false;
				pidBox5.Enabled = false;
				pidBox6.Enabled = false;
				pidBox7.Enabled = false;
				pidBox8.Enabled = false;
			}
			
			if(numFilterBox.SelectedIndex == 2)
			{
				pidBox1.Enabled = true;
				pidBox2.Enabled = true;
				pidBox3.Enabled = false;
				pidBox4.Enabled = false;
				pidBox5.Enabled = false;
				pidBox6.Enabled = false;
				pidBox7.Enabled = false;
				pidBox8.Enabled = false;
			}
			
			if(numFilterBox.SelectedIndex == 3)
			{
				pidBox1.Enabled = true;
				pidBox2.Enabled = true;
				pidBox3.Enabled = true;
				pidBox4.Enabled = false;
				pidBox5.Enabled = false;
				pidBox6.Enabled = false;
				pidBox7.Enabled = false;
				pidBox8.Enabled = false;
			}
			
			if(numFilterBox.SelectedIndex == 4)
			{
				pidBox1.Enabled = true;
				pidBox2.Enabled = true;
				pidBox3.Enabled = true;
				pidBox4.Enabled = true;
				pidBox5.Enabled = false;
				pidBox6.Enabled = false;
				pidBox7.Enabled = false;
				pidBox8.Enabled = false;
			}
			
			if(numFilterBox.SelectedIndex == 5)				
			{
				pidBox1.Enabled = true;
				pidBox2.Enabled = true;
				pidBox3.Enabled = true;
				pidBox4.Enabled = true;
				pidBox5.Enabled = true;
				pidBox6.Enabled = false;
				pidBox7.Enabled = false;
				pidBox8.Enabled = false;
			}
			if(numFilterBox.SelectedIndex == 6)
			{
				pidBox1.Enabled = true;
				pidBox2.Enabled = true;
				pidBox3.Enabled = true;
				pidBox4.Enabled = true;
				pidBox5.Enabled = true;
				pidBox6.Enabled = true;
				pidBox7.Enabled = false;
				pidBox8.Enabled = false;
			}
			
			if(numFilterBox.SelectedIndex == 7)
			{
				pidBox1.Enabled = true;
				pidBox2.Enabled = true;
				pidBox3.Enabled = true;
				pidBox4.Enabled = true;
				pidBox5.Enabled = true;
				pidBox6.Enabled = true;
				pidBox7.Enabled = true;
				pidBox8.Enabled = false;
			}
			
			if(numFilterBox.SelectedIndex == 8)
			{
				pidBox1.Enabled = true;
				pidBox2.Enabled = true;
				pidBox3.Enabled = true;
				pidBox4.Enabled = true;
				pidBox5.Enabled = true;
				pidBox6.Enabled = true;
				pidBox7.Enabled = true;
				pidBox8.Enabled = true;
			}
		}

		/// <summary>
		/// Three steps in order: check that the enabled boxes hold numbers, pack the values into
		/// buffer, then ask for confirmation. Any empty box, or one that Convert.ToInt16 cannot
		/// read, stops the process before buffer is touched.
		/// </summary>
		void pidOKbutton_Click(object sender, EventArgs e)
		{
			#region
						// First pass: only checks, it writes nothing. Each case tests boxes 1 to N
						// for the chosen count N and stops at the first one that fails, so a
						// message appears at most once per click. Counts 0 and no selection have
						// nothing to check.
						switch (numFilterBox.SelectedIndex) {
				case -1:
					break;
				case 0:
					break;
				case 1:
					// Empty text, text that is not a number, and numbers above 32767 are all
					// rejected here, so Convert.ToInt16 below cannot throw.
					if (!Int16.TryParse(pidBox1.Text, out short _)) {
						MessageBox.Show("PID Giriniz!");
						return;
					}
					break;
				case 2:
					if (!Int16.TryParse(pidBox1.Text, out short _)) {
						MessageBox.Show("PID Giriniz!");
						return;
					}
					if (!Int16.TryParse(pidBox2.Text, out short _)) {
						MessageBox.Show("PID Giriniz!");
						return;
					}
					break;
				case 3:
					if (!Int16.TryParse(pidBox1.Text, out short _)) {
						MessageBox.Show("PID Giriniz!");
						return;
					}
					if (!Int16.TryParse(pidBox2.Text, out short _)) {
						MessageBox.Show("PID Giriniz!");
						return;
					}
					if (!Int16.TryParse(pidBox3.Text, out short _)) {
						MessageBox.Show("PID Giriniz!");
						return;
					}
					break;
				case 4:
					if (!Int16.TryParse(pidBox1.Text, out short _)) {
						MessageBox.Show("PID Giriniz!");
						return;
					}
					if (!Int16.TryParse(pidBox2.Text, out short _)) {
						MessageBox.Show("PID Giriniz!");
						return;
					}
					if (!Int16.TryParse(pidBox3.Text, out short _)) {
						MessageBox.Show("PID Giriniz!");
						return;
					}
					if (!Int16.TryParse(pidBox4.Text, out short _)) {
						MessageBox.Show("PID Giriniz!");
						return;
					}
					break;
				case 5:
					if (!Int16.TryParse(pidBox1.Text, out short _)) {
						MessageBox.Show("PID Giriniz!");
						return;
					}
					if (!Int16.TryParse(pidBox2.Text, out short _)) {
						MessageBox.Show("PID Giriniz!");
						return;
					}
					if (!Int16.TryParse(pidBox3.Text, out short _)) {
						MessageBox.Show("PID Giriniz!");
						return;
					}
					if (!Int16.TryParse(pidBox4.Text, out short _)) {
						MessageBox.Show("PID Giriniz!");
						return;
					}
					if (!Int16.TryParse(pidBox5.Text, out short _)) {
						MessageBox.Show("PID Giriniz!");
						return;
					}
					break;
				case 6:
					if (!Int16.TryParse(pidBox1.Text, out short _)) {
						MessageBox.Show("PID Giriniz!");
						return;
					}
					if (!Int16.TryParse(pidBox2.Text, out short _)) {
						MessageBox.Show("PID Giriniz!");
						return;
					}
					if (!Int16.TryParse(pidBox3.Text, out short _)) {
						MessageBox.Show("PID Giriniz!");
						return;
					}
					if (!Int16.TryParse(pidBox4.Text, out short _)) {
						MessageBox.Show("PID Giriniz!");
						return;
					}
					if (!Int16.TryParse(pidBox5.Text, out short _)) {
						MessageBox.Show("PID Giriniz!");
						return;
					}
					if (!Int16.TryParse(pidBox6.Text, out short _)) {
						MessageBox.Show("PID Giriniz!");
						return;
					}
					break;
				case 7:
					if (!Int16.TryParse(pidBox1.Text, out short _)) {
						MessageBox.Show("PID Giriniz!");
						return;
					}
					if (!Int16.TryParse(pidBox2.Text, out short _)) {
						MessageBox.Show("PID Giriniz!");
						return;
					}
					if (!Int16.TryParse(pidBox3.Text, out short _)) {
						MessageBox.Show("PID Giriniz!");
						return;
					}
					if (!Int16.TryParse(pidBox4.Text, out short _)) {
						MessageBox.Show("PID Giriniz!");
						return;
					}
					if (!Int16.TryParse(pidBox5.Text, out short _)) {
						MessageBox.Show("PID Giriniz!");
						return;
					}
					if (!Int16.TryParse(pidBox6.Text, out short _)) {
						MessageBox.Show("PID Giriniz!");
						return;
					}
					if (!Int16.TryParse(pidBox7.Text, out short _)) {
						MessageBox.Show("PID Giriniz!");
						return;
					}
					break;
				case 8:
					if (!Int16.TryParse(pidBox1.Text, out short _)) {
						MessageBox.Show("PID Giriniz!");
						return;
					}
					if (!Int16.TryParse(pidBox2.Text, out short _)) {
						MessageBox.Show("PID Giriniz!");
						return;
					}
					if (!Int16.TryParse(pidBox3.Text, out short _)) {
						MessageBox.Show("PID Giriniz!");
						return;
					}
					if (!Int16.TryParse(pidBox4.Text, out short _)) {
						MessageBox.Show("PID Giriniz!");
						return;
					}
					if (!Int16.TryParse(pidBox5.Text, out short _)) {
						MessageBox.Show("PID Giriniz!");
						return;
					}
					if (!Int16.TryParse(pidBox6.Text, out short _)) {
						MessageBox.Show("PID Giriniz!");
						return;
					}
					if (!Int16.TryParse(pidBox7.Text, out short _)) {
						MessageBox.Show("PID Giriniz!");
						return;
					}
					if (!Int16.TryParse(pidBox8.Text, out short _)) {
						MessageBox.Show("PID Giriniz!");
						return;
					}
					break;
			}
			// Second pass: writes each used filter as a 16-bit big-endian pair, high byte at the
			// even index and low byte at the odd index after it. Filter k goes to buffer[8 + 2k]
			// and buffer[9 + 2k], so filter 1 uses 10 and 11 and filter 8 uses 24 and 25.
			switch(numFilterBox.SelectedIndex){
				// With no selection or a count of 0 every slot is cleared, so buffer[10] to
				// buffer[25] end up all zero.
				case -1:	pidFilter1 = 0;		buffer[11] = 0; 				buffer[10] = 0; 
							pidFilter2 = 0;		buffer[13] = 0;		buffer[12] = 0;
							pidFilter3 = 0;		buffer[15] = 0;		buffer[14] = 0;
							pidFilter4 = 0;		buffer[17] = 0;		buffer[16] = 0;
							pidFilter5 = 0;		buffer[19] = 0;		buffer[18] = 0;
							pidFilter6 = 0;		buffer[21] = 0;		buffer[20] = 0;
							pidFilter7 = 0;		buffer[23] = 0;		buffer[22] = 0;
							pidFilter8 = 0;		buffer[25] = 0;		buffer[24] = 0; break;
				case 0:		pidFilter1 = 0;		buffer[11] = 0; 				buffer[10] = 0; 
							pidFilter2 = 0;		buffer[13] = 0;		buffer[12] = 0;
							pidFilter3 = 0;		buffer[15] = 0;		buffer[14] = 0;
							pidFilter4 = 0;		buffer[17] = 0;		buffer[16] = 0;
							pidFilter5 = 0;		buffer[19] = 0;		buffer[18] = 0;
							pidFilter6 = 0;		buffer[21] = 0;		buffer[20] = 0;
							pidFilter7 = 0;		buffer[23] = 0;		buffer[22] = 0;
							pidFilter8 = 0;		buffer[25] = 0;		buffer[24] = 0; break;
                // Example: pidBox1 holding 4660 (0x1234) gives buffer[11] = 0x34 = 52 and
                // buffer[10] = 0x12 = 18. The first pass has already turned away anything above
                // 32767, so the shift never sees a negative value.
                case 1: pidFilter1 = Convert.ToInt16(pidBox1.Text); buffer[11] = (byte)pidFilter1; buffer[10] = (byte)(pidFilter1 >> 8);
                    // Slots past the chosen count are zeroed on every click. Because buffer keeps
                    // its contents between clicks, it would otherwise still carry values from a
                    // larger count entered earlier.
                    pidFilter2 = 0; buffer[13] = 0; buffer[12] = 0;
                    pidFilter3 = 0; buffer[15] = 0; buffer[14] = 0;
                    pidFilter4 = 0; buffer[17] = 0; buffer[16] = 0;
                    pidFilter5 = 0; buffer[19] = 0; buffer[18] = 0;
                    pidFilter6 = 0; buffer[21] = 0; buffer[20] = 0;
                    pidFilter7 = 0; buffer[23] = 0; buffer[22] = 0;
                    pidFilter8 = 0; buffer[25] = 0; buffer[24] = 0; break;
                // Filter 2 follows the same pattern, high byte in buffer[12] and low byte in
                // buffer[13], and each further filter moves two places on.
                case 2: pidFilter1 = Convert.ToInt16(pidBox1.Text); buffer[11] = (byte)pidFilter1; buffer[10] = (byte)(pidFilter1 >> 8);
                    pidFilter2 = Convert.ToInt16(pidBox2.Text);
                    buffer[13] = (byte)pidFilter2;
                    buffer[12] = (byte)(pidFilter2 >> 8);
                    pidFilter3 = 0; buffer[15] = 0; buffer[14] = 0;
                    pidFilter4 = 0; buffer[17] = 0; buffer[16] = 0;
                    pidFilter5 = 0; buffer[19] = 0; buffer[18] = 0;
                    pidFilter6 = 0; buffer[21] = 0; buffer[20] = 0;
                    pidFilter7 = 0; buffer[23] = 0; buffer[22] = 0;
                    pidFilter8 = 0; buffer[25] = 0; buffer[24] = 0; break;
                case 3: pidFilter1 = Convert.ToInt16(pidBox1.Text); buffer[11] = (byte)pidFilter1; buffer[10] = (byte)(pidFilter1 >> 8);
                    pidFilter2 = Convert.ToInt16(pidBox2.Text);
                    buffer[13] = (byte)pidFilter2;
                    buffer[12] = (byte)(pidFilter2 >> 8);
                    pidFilter3 = Convert.ToInt16(pidBox3.Text);
                    buffer[15] = (byte)(pidFilter3);
                    buffer[14] = (byte)(pidFilter3 >> 8);
                    pidFilter4 = 0; buffer[17] = 0; buffer[16] = 0;
                    pidFilter5 = 0; buffer[19] = 0; buffer[18] = 0;
                    pidFilter6 = 0; buffer[21] = 0; buffer[20] = 0;
                    pidFilter7 = 0; buffer[23] = 0; buffer[22] = 0;
                    pidFilter8 = 0; buffer[25] = 0; buffer[24] = 0; break;
                case 4: pidFilter1 = Convert.ToInt16(pidBox1.Text); buffer[11] = (byte)pidFilter1; buffer[10] = (byte)(pidFilter1 >> 8);
                    pidFilter2 = Convert.ToInt16(pidBox2.Text);
                    buffer[13] = (byte)pidFilter2;
                    buffer[12] = (byte)(pidFilter2 >> 8);
                    pidFilter3 = Convert.ToInt16(pidBox3.Text);
                    buffer[15] = (byte)(pidFilter3);
                    buffer[14] = (byte)(pidFilter3 >> 8);
                    pidFilter4 = Convert.ToInt16(pidBox4.Text);
                    buffer[17] = (byte)(pidFilter4);
                    buffer[16] = (byte)(pidFilter4 >> 8);
                    pidFilter5 = 0; buffer[19] = 0; buffer[18] = 0;
                    pidFilter6 = 0; buffer[21] = 0; buffer[20] = 0;
                    pidFilter7 = 0; buffer[23] = 0; buffer[22] = 0;
                    pidFilter8 = 0; buffer[25] = 0; buffer[24] = 0; break;
                case 5: pidFilter1 = Convert.ToInt16(pidBox1.Text); buffer[11] = (byte)pidFilter1; buffer[10] = (byte)(pidFilter1 >> 8);
                    pidFilter2 = Convert.ToInt16(pidBox2.Text);
                    buffer[13] = (byte)pidFilter2;
                    buffer[12] = (byte)(pidFilter2 >> 8);
                    pidFilter3 = Convert.ToInt16(pidBox3.Text);
                    buffer[15] = (byte)(pidFilter3);
                    buffer[14] = (byte)(pidFilter3 >> 8);
                    pidFilter4 = Convert.ToInt16(pidBox4.Text);
                    buffer[17] = (byte)(pidFilter4);
                    buffer[16] = (byte)(pidFilter4 >> 8);
                    pidFilter5 = Convert.ToInt16(pidBox5.Text);
                    buffer[19] = (byte)(pidFilter5);
                    buffer[18] = (byte)(pidFilter5 >> 8);
                    pidFilter6 = 0; buffer[21] = 0; buffer[20] = 0;
                    pidFilter7 = 0; buffer[23] = 0; buffer[22] = 0;
                    pidFilter8 = 0; buffer[25] = 0; buffer[24] = 0; break;
                case 6: pidFilter1 = Convert.ToInt16(pidBox1.Text); buffer[11] = (byte)pidFilter1; buffer[10] = (byte)(pidFilter1 >> 8);
                    pidFilter2 = Convert.ToInt16(pidBox2.Text);
                    buffer[13] = (byte)pidFilter2;
                    buffer[12] = (byte)(pidFilter2 >> 8);
                    pidFilter3 = Convert.ToInt16(pidBox3.Text);
                    buffer[15] = (byte)(pidFilter3);
                    buffer[14] = (byte)(pidFilter3 >> 8);
                    pidFilter4 = Convert.ToInt16(pidBox4.Text);
                    buffer[17] = (byte)(pidFilter4);
                    buffer[16] = (byte)(pidFilter4 >> 8);
                    pidFilter5 = Convert.ToInt16(pidBox5.Text);
                    buffer[19] = (byte)(pidFilter5);
                    buffer[18] = (byte)(pidFilter5 >> 8);
                    pidFilter6 = Convert.ToInt16(pidBox6.Text);
                    buffer[21] = (byte)(pidFilter6);
                    buffer[20] = (byte)(pidFilter6 >> 8);
                    pidFilter7 = 0; buffer[23] = 0; buffer[22] = 0;
                    pidFilter8 = 0; buffer[25] = 0; buffer[24] = 0; break;
                case 7: pidFilter1 = Convert.ToInt16(pidBox1.Text); buffer[11] = (byte)pidFilter1; buffer[10] = (byte)(pidFilter1 >> 8);
                    pidFilter2 = Convert.ToInt16(pidBox2.Text);
                    buffer[13] = (byte)pidFilter2;
                    buffer[12] = (byte)(pidFilter2 >> 8);
                    pidFilter3 = Convert.ToInt16(pidBox3.Text);
                    buffer[15] = (byte)(pidFilter3);
                    buffer[14] = (byte)(pidFilter3 >> 8);
                    pidFilter4 = Convert.ToInt16(pidBox4.Text);
                    buffer[17] = (byte)(pidFilter4);
                    buffer[16] = (byte)(pidFilter4 >> 8);
                    pidFilter5 = Convert.ToInt16(pidBox5.Text);
                    buffer[19] = (byte)(pidFilter5);
                    buffer[18] = (byte)(pidFilter5 >> 8);
                    pidFilter6 = Convert.ToInt16(pidBox6.Text);
                    buffer[21] = (byte)(pidFilter6);
                    buffer[20] = (byte)(pidFilter6 >> 8);
                    pidFilter7 = Convert.ToInt16(pidBox7.Text);
                    buffer[23] = (byte)(pidFilter7);
                    buffer[22] = (byte)(pidFilter7 >> 8);
                    pidFilter8 = 0; buffer[25] = 0; buffer[24] = 0; break;
                case 8: pidFilter1 = Convert.ToInt16(pidBox1.Text); buffer[11] = (byte)pidFilter1; buffer[10] = (byte)(pidFilter1 >> 8);
                    pidFilter2 = Convert.ToInt16(pidBox2.Text);
                    buffer[13] = (byte)pidFilter2;
                    buffer[12] = (byte)(pidFilter2 >> 8);
                    pidFilter3 = Convert.ToInt16(pidBox3.Text);
                    buffer[15] = (byte)(pidFilter3);
                    buffer[14] = (byte)(pidFilter3 >> 8);
                    pidFilter4 = Convert.ToInt16(pidBox4.Text);
                    buffer[17] = (byte)(pidFilter4);
                    buffer[16] = (byte)(pidFilter4 >> 8);
                    pidFilter5 = Convert.ToInt16(pidBox5.Text);
                    buffer[19] = (byte)(pidFilter5);
                    buffer[18] = (byte)(pidFilter5 >> 8);
                    pidFilter6 = Convert.ToInt16(pidBox6.Text);
                    buffer[21] = (byte)(pidFilter6);
                    buffer[20] = (byte)(pidFilter6 >> 8);
                    pidFilter7 = Convert.ToInt16(pidBox7.Text);
                    buffer[23] = (byte)(pidFilter7);
                    buffer[22] = (byte)(pidFilter7 >> 8);
                    pidFilter8 = Convert.ToInt16(pidBox8.Text);
                    buffer[25] = (byte)(pidFilter8);
                    buffer[24] = (byte)(pidFilter8 >> 8); break;
			}
			// The filter count goes last, in buffer[26]. With no selection the index is -1, and
			// the unchecked cast stores 255.
			buffer[26] = (byte)(numFilterBox.SelectedIndex);
			#endregion
			// Confirmation happens only after a count from 1 to 8 was picked in this form.
			// Otherwise the code skips straight to the closing lines below without touching the
			// ReturnValue properties.
			if(numFilterBoxChangedFlag == 1){
				
				DialogResult result=MessageBox.Show("PID Set Etmek istediğinize eminmisiniz?", "PID Onay Istegi", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
				if(result==DialogResult.Yes){
					// Copies buffer[10] to buffer[26] in order, so each ReturnValue number is the
					// buffer index minus 9, from ReturnValue1 = buffer[10] up to ReturnValue17 =
					// buffer[26].
					ReturnValue1 = buffer[10];
					ReturnValue2 = buffer[11];
					ReturnValue3 = buffer[12];
					ReturnValue4 = buffer[13];
					ReturnValue5 = buffer[14];
					ReturnValue6 = buffer[15];
					ReturnValue7 = buffer[16];
					ReturnValue8 = buffer[17];
					ReturnValue9 = buffer[18];
					ReturnValue10 = buffer[19];
					ReturnValue11 = buffer[20];
					ReturnValue12 = buffer[21];
					ReturnValue13 = buffer[22];
					ReturnValue14 = buffer[23];
					ReturnValue15 = buffer[24];
					ReturnValue16 = buffer[25];
					ReturnValue17 = buffer[26];
					// This is the marker the caller can test. It is the only place in the form
					// where ReturnFlag1 changes.
					ReturnFlag1 = 1;
					DialogResult = DialogResult.OK;
					MessageBox.Show("PID başarıyla Kaydedildi.");
					Close();
				}
				else if(result==DialogResult.Cancel){				
					// Cancel keeps the form open with the entered values. The passes above have
					// already rewritten buffer, but the ReturnValue properties and ReturnFlag1
					// stay as they were, so the user can edit and press OK again.
					return;
				}
				else if(result==DialogResult.No){
					// No closes the form with DialogResult OK but leaves the ReturnValue
					// properties and ReturnFlag1 unchanged, so nothing is handed back.
					DialogResult = DialogResult.OK;
					MessageBox.Show("PID Kaydedilmedi!");
					Close();
				}
			}
			// Reached directly when the flag is 0, and also after the Yes and No branches, which
			// do not return.
			DialogResult = DialogResult.OK;
			Close();
		}
		void pidCancelButton_Click(object sender, EventArgs e)
		{
			// The Iptal button also reports OK. It leaves buffer, the ReturnValue properties and
			// ReturnFlag1 untouched, so ReturnFlag1 is what tells the caller that nothing was
			// stored.
			DialogResult = DialogResult.OK;
			Close();
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components starts as null and InitializeComponent does not assign it, so here the
			// work falls to base.Dispose.
			if (disposing && components != null) {
				components.Dispose();
			}
			// Passing disposing on lets the base form dispose its child controls, the group box
			// and everything inside it.
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pidForm));
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.pidOKbutton = new System.Windows.Forms.Button();
			this.label21 = new System.Windows.Forms.Label();
			this.numFilterBox = new System.Windows.Forms.ComboBox();
			this.pidBox8 = new System.Windows.Forms.TextBox();
			this.pidBox7 = new System.Windows.Forms.TextBox();
			this.pidBox6 = new System.Windows.Forms.TextBox();
			this.pidBox5 = new System.Windows.Forms.TextBox();
			this.pidBox4 = new System.Windows.Forms.TextBox();
			this.pidBox3 = new System.Windows.Forms.TextBox();
			this.pidBox2 = new System.Windows.Forms.TextBox();
			this.pidBox1 = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.pictureBox6 = new System.Windows.Forms.PictureBox();
			this.pidCancelButton = new System.Windows.Forms.Button();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.pidCancelButton);
			this.groupBox4.Controls.Add(this.pidOKbutton);
			this.groupBox4.Controls.Add(this.label21);
			this.groupBox4.Controls.Add(this.numFilterBox);
			this.groupBox4.Controls.Add(this.pidBox8);
			this.groupBox4.Controls.Add(this.pidBox7);
			this.groupBox4.Controls.Add(this.pidBox6);
			this.groupBox4.Controls.Add(this.pidBox5);
			this.groupBox4.Controls.Add(this.pidBox4);
			this.groupBox4.Controls.Add(this.pidBox3);
			this.groupBox4.Controls.Add(this.pidBox2);
			this.groupBox4.Controls.Add(this.pidBox1);
			this.groupBox4.Controls.Add(this.label17);
			this.groupBox4.Controls.Add(this.label18);
			this.groupBox4.Controls.Add(this.label19);
			this.groupBox4.Controls.Add(this.label20);
			this.groupBox4.Controls.Add(this.label15);
			this.groupBox4.Controls.Add(this.label16);
			this.groupBox4.Controls.Add(this.label14);
			this.groupBox4.Controls.Add(this.label13);
			this.groupBox4.Controls.Add(this.label12);
			this.groupBox4.Controls.Add(this.pictureBox6);
			this.groupBox4.Location = new System.Drawing.Point(7, -1);
			this.groupBox4.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox4.Size = new System.Drawing.Size(379, 414);
			this.groupBox4.TabIndex = 17;
			this.groupBox4.TabStop = false;
			// 
			// pidOKbutton
			// 
			this.pidOKbutton.Location = new System.Drawing.Point(209, 372);
			this.pidOKbutton.Name = "pidOKbutton";
			this.pidOKbutton.Size = new System.Drawing.Size(70, 26);
			this.pidOKbutton.TabIndex = 38;
			this.pidOKbutton.Text = "OK";
			this.pidOKbutton.UseVisualStyleBackColor = true;
			this.pidOKbutton.Click += new System.EventHandler(this.pidOKbutton_Click);
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Font = new System.Drawing.Font("Calibri", 10F);
			this.label21.Location = new System.Drawing.Point(43, 58);
			this.label21.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(89, 21);
			this.label21.TabIndex = 37;
			this.label21.Text = "Filtre Sayısı";
			// 
			// numFilterBox
			// 
			this.numFilterBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.numFilterBox.FormattingEnabled = true;
			this.numFilterBox.Items.AddRange(new object[] {
			"0",
			"1",
			"2",
			"3",
			"4",
			"5",
			"6",
			"7",
			"8"});
			this.numFilterBox.Location = new System.Drawing.Point(175, 55);
			this.numFilterBox.Margin = new System.Windows.Forms.Padding(4);
			this.numFilterBox.Name = "numFilterBox";
			this.numFilterBox.Size = new System.Drawing.Size(56, 24);
			this.numFilterBox.TabIndex = 36;
			this.numFilterBox.SelectedIndexChanged += new System.EventHandler(this.numFilterBox_SelectedIndexChanged);
			// 
			// pidBox8
			// 
			this.pidBox8.Enabled = false;
			this.pidBox8.Location = new System.Drawing.Point(175, 332);
			this.pidBox8.Margin = new System.Windows.Forms.Padding(4);
			this.pidBox8.MaxLength = 5;
			this.pidBox8.Name = "pidBox8";
			this.pidBox8.Size = new System.Drawing.Size(180, 22);
			this.pidBox8.TabIndex = 31;
			this.pidBox8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pidBox_KeyPress);
			// 
			// pidBox7
			// 
			this.pidBox7.Enabled = false;
			this.pidBox7.Location = new System.Drawing.Point(175, 300);
			this.pidBox7.Margin = new System.Windows.Forms.Padding(4);
			this.pidBox7.MaxLength = 5;
			this.pidBox7.Name = "pidBox7";
			this.pidBox7.Size = new System.Drawing.Size(180, 22);
			this.pidBox7.TabIndex = 31;
			this.pidBox7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pidBox_KeyPress);
			// 
			// pidBox6
			// 
			this.pidBox6.Enabled = false;
			this.pidBox6.Location = new System.Drawing.Point(175, 267);
			this.pidBox6.Margin = new System.Windows.Forms.Padding(4);
			this.pidBox6.MaxLength = 5;
			this.pidBox6.Name = "pidBox6";
			this.pidBox6.Size = new System.Drawing.Size(180, 22);
			this.pidBox6.TabIndex = 33;
			this.pidBox6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pidBox_KeyPress);
			// 
			// pidBox5
			// 
			this.pidBox5.Enabled = false;
			this.pidBox5.Location = new System.Drawing.Point(175, 234);
			this.pidBox5.Margin = new System.Windows.Forms.Padding(4);
			this.pidBox5.MaxLength = 5;
			this.pidBox5.Name = "pidBox5";
			this.pidBox5.Size = new System.Drawing.Size(180, 22);
			this.pidBox5.TabIndex = 32;
			this.pidBox5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pidBox_KeyPress);
			// 
			// pidBox4
			// 
			this.pidBox4.Enabled = false;
			this.pidBox4.Location = new System.Drawing.Point(175, 199);
			this.pidBox4.Margin = new System.Windows.Forms.Padding(4);
			this.pidBox4.MaxLength = 5;
			this.pidBox4.Name = "pidBox4";
			this.pidBox4.Size = new System.Drawing.Size(180, 22);
			this.pidBox4.TabIndex = 31;
			this.pidBox4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pidBox_KeyPress);
			// 
			// pidBox3
			// 
			this.pidBox3.Enabled = false;
			this.pidBox3.Location = new System.Drawing.Point(175, 165);
			this.pidBox3.Margin = new System.Windows.Forms.Padding(4);
			this.pidBox3.MaxLength = 5;
			this.pidBox3.Name = "pidBox3";
			this.pidBox3.Size = new System.Drawing.Size(180, 22);
			this.pidBox3.TabIndex = 30;
			this.pidBox3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pidBox_KeyPress);
			// 
			// pidBox2
			// 
			this.pidBox2.Enabled = false;
			this.pidBox2.Location = new System.Drawing.Point(175, 129);
			this.pidBox2.Margin = new System.Windows.Forms.Padding(4);
			this.pidBox2.MaxLength = 5;
			this.pidBox2.Name = "pidBox2";
			this.pidBox2.Size = new System.Drawing.Size(180, 22);
			this.pidBox2.TabIndex = 29;
			this.pidBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pidBox_KeyPress);
			// 
			// pidBox1
			// 
			this.pidBox1.Enabled = false;
			this.pidBox1.Location = new System.Drawing.Point(175, 95);
			this.pidBox1.Margin = new System.Windows.Forms.Padding(4);
			this.pidBox1.MaxLength = 5;
			this.pidBox1.Name = "pidBox1";
			this.pidBox1.Size = new System.Drawing.Size(180, 22);
			this.pidBox1.TabIndex = 21;
			this.pidBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pidBox_KeyPress);
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Font = new System.Drawing.Font("Calibri", 10F);
			this.label17.Location = new System.Drawing.Point(35, 334);
			this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(105, 21);
			this.label17.TabIndex = 28;
			this.label17.Text = "PID Filtresi #8";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Font = new System.Drawing.Font("Calibri", 10F);
			this.label18.Location = new System.Drawing.Point(35, 302);
			this.label18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(105, 21);
			this.label18.TabIndex = 27;
			this.label18.Text = "PID Filtresi #7";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Font = new System.Drawing.Font("Calibri", 10F);
			this.label19.Location = new System.Drawing.Point(35, 268);
			this.label19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(105, 21);
			this.label19.TabIndex = 26;
			this.label19.Text = "PID Filtresi #6";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Font = new System.Drawing.Font("Calibri", 10F);
			this.label20.Location = new System.Drawing.Point(35, 234);
			this.label20.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(105, 21);
			this.label20.TabIndex = 25;
			this.label20.Text = "PID Filtresi #5";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("Calibri", 10F);
			this.label15.Location = new System.Drawing.Point(35, 199);
			this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(105, 21);
			this.label15.TabIndex = 24;
			this.label15.Text = "PID Filtresi #4";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Font = new System.Drawing.Font("Calibri", 10F);
			this.label16.Location = new System.Drawing.Point(35, 166);
			this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(105, 21);
			this.label16.TabIndex = 23;
			this.label16.Text = "PID Filtresi #3";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("Calibri", 10F);
			this.label14.Location = new System.Drawing.Point(35, 132);
			this.label14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(105, 21);
			this.label14.TabIndex = 22;
			this.label14.Text = "PID Filtresi #2";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Font = new System.Drawing.Font("Calibri", 10F);
			this.label13.Location = new System.Drawing.Point(35, 96);
			this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(105, 21);
			this.label13.TabIndex = 21;
			this.label13.Text = "PID Filtresi #1";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold);
			this.label12.Location = new System.Drawing.Point(53, 20);
			this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(128, 24);
			this.label12.TabIndex = 15;
			this.label12.Text = "PID Filtreleme";
			// 
			// pictureBox6
			// 
			this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
			this.pictureBox6.Location = new System.Drawing.Point(15, 22);
			this.pictureBox6.Margin = new System.Windows.Forms.Padding(4);
			this.pictureBox6.Name = "pictureBox6";
			this.pictureBox6.Size = new System.Drawing.Size(31, 26);
			this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox6.TabIndex = 15;
			this.pictureBox6.TabStop = false;
			// 
			// pidCancelButton
			// 
			this.pidCancelButton.Location = new System.Drawing.Point(285, 372);
			this.pidCancelButton.Name = "pidCancelButton";
			this.pidCancelButton.Size = new System.Drawing.Size(70, 26);
			this.pidCancelButton.TabIndex = 39;
			this.pidCancelButton.Text = "Iptal";
			this.pidCancelButton.UseVisualStyleBackColor = true;
			this.pidCancelButton.Click += new System.EventHandler(this.pidCancelButton_Click);
			// 
			// Form4
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(394, 421);
			this.Controls.Add(this.groupBox4);
			this.Name = "Form4";
			this.Text = "PID Filtreleme";
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
