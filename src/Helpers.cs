/*
 * Static helpers for a Windows Forms app: they load the about XML file from the current directory,
 * show message boxes titled with the app name, compare version strings, and check RIC codes.
 * ValidateRicCode turns a text box red for text that is not an integer or a code IsInvalidRic
 * rejects, and CheckRicCells wires a grid's edit events so cells bound to a property ending in
 * "RicCode" get that same check and are zero-padded once editing ends.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.IO;
using System.Text.RegularExpressions;
using Galritro.UI;

namespace Galritro
{
	static class Helpers
	{
		public static string GetAboutFilePath()
		{
			return Directory.GetCurrentDirectory()+ @"\" + Globals.AboutFile;
		}
		public static bool IsAlphaNumeric(string strToCheck)
		{
			// The pattern matches any character outside ASCII letters and digits, so an empty
			// string counts as alphanumeric.
			Regex objAlphaNumericPattern = new Regex("[^a-zA-Z0-9]");
			 return !objAlphaNumericPattern.IsMatch(strToCheck);
		}
		
		public static XmlNode GetAboutSettings()
		{
			XmlDataDocument xmlDoc = new XmlDataDocument();
			// With no resolver, Load does not fetch external resources such as DTDs.
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(GetAboutFilePath());

			// FirstChild may be the XML declaration rather than the root element.
			return xmlDoc.FirstChild;
		}
		
		public static void ReplaceChar(KeyPressEventArgs e, char oldChar, char newChar)
		{
			if (e.KeyChar == oldChar)
				e.KeyChar = newChar;
		}
		public static void ShowMsg(string message)
		{
			ShowMsg(message,MessageBoxIcon.Error);
		}
		public static void ShowMsg(string message,MessageBoxIcon icon)
		{
			MessageBox.Show(message,Globals.AppName,MessageBoxButtons.OK, icon);

		}
		public static bool IsFileVersionCompatible(string fileVersion, string psdVersion)
		{
			try
			{
				// Only characters 0 and 2 are compared, so "1.4" and "1.7" match while "2.4" does
				// not; a null or too-short string throws and is reported as incompatible.
				if (!fileVersion[0].Equals(psdVersion[0]))
				{
					return false;
				}
				if (!fileVersion[2].Equals(psdVersion[2]))
				{
					return false;
				}
				
			}
			catch (System.Exception)
			{
				return false;
			}
			return true;
		}
		
		public static bool IsInvalidRic(int ric)
		{
		    // 0x1FFFF8 = 2097144
		    // 0x1EA270 = 2007664 - 0x1EA277 = 2007671
			// 0x1F3480 = 2045056 - 0x1F3487 = 2045063
			if (ric >= Globals.MaxRic)
			    return true;
            // Besides codes at or above Globals.MaxRic, two eight-value ranges are rejected.
            if (ric >= 0x1EA270 && ric <= 0x1EA277)
                return true;
            if (ric >= 0x1F3480 && ric <= 0x1F3487)
            	return true;
            return false;
		}

    	public static void ValidateRicCode(TextBox tb, EventArgs e)
    	{
			int ric;
			bool parseOK = int.TryParse(tb.Text, out ric);
				
			if (parseOK)
			{
				tb.ForeColor = Color.Black;
					
				if (IsInvalidRic(ric))
				{
					tb.ForeColor = Color.Red;
					parseOK = false;
				}
			}
			else 
				tb.ForeColor = Color.Red;
				
			if (parseOK)
				tb.ForeColor = Color.Black;
		}
		/// <summary>
		/// Checks the edited RIC code cells of a grid as the RIC text boxes are checked: a bad code
		/// keeps the cell in edit, a good one is padded to seven digits.
		/// </summary>
		public static void CheckRicCells(DataGridView grid)
		{
			grid.CellValidating += (sender, e) =>
			{
				TextBox tb = grid.EditingControl as TextBox;
				// Other editors and columns are left to the grid's normal validation.
				if (tb == null || !grid.Columns[e.ColumnIndex].DataPropertyName.EndsWith("RicCode"))
					return;
				ValidateRicCode(tb, e);
				e.Cancel = MainForm.FieldError(tb);
				grid.Rows[e.RowIndex].ErrorText = e.Cancel ? StringLiterals.ValRicCode : String.Empty;
			};
			grid.CellEndEdit += (sender, e) =>
			{
				DataGridViewCell cell = grid[e.ColumnIndex, e.RowIndex];
				if (grid.Columns[e.ColumnIndex].DataPropertyName.EndsWith("RicCode"))
					cell.Value = cell.Value.ToString().PadLeft(Globals.MaxRicChars, '0');
			};
		}
	}
}
