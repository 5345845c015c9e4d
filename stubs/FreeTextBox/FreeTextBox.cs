// Stand-in for the FreeTextBox rich-text editor (FreeTextBox.dll), which no registry serves:
// its Text is shown in a plain multi-line text box and comes back on post.
using System;
using System.Web.UI.WebControls;

namespace FreeTextBoxControls
{
	public class FreeTextBox : TextBox
	{
		public FreeTextBox()
		{
			TextMode = TextBoxMode.MultiLine;
			Rows = 12;
			Columns = 80;
		}
	}

	/// <summary>
	/// Event data of a toolbar button that posts back (ToolbarPostBackButtonEventHandler).
	/// </summary>
	public class ToolbarPostBackButtonEventArgs : EventArgs
	{
	}
}
