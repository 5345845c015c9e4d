using System.Collections;


/// <summary>
/// Holds a single process-wide table that is shared by every request and thread. Hashtable allows
/// many concurrent readers but only one writer at a time, so writers must lock.
/// </summary>
internal class SharedCache
{
	/// <summary>
	/// Starts out null. Every caller must create it or check it for null before use.
	/// </summary>
	internal static Hashtable Items;
}

namespace FreeTextBoxControls
{
	/// <summary>
	/// Specifies the types that allow you to automatically configure FTB to perform certain operations.
	/// </summary>
	/// <example>
	/// <code lang="Visual Basic and MSH .vb"><FTB:FreeTextBox AutoConfigure="EnableAll" /></code>
	/// <code lang="#"><FTB:FreeTextBox AutoConfigure="EnableAll" /></code>
	/// <para>
	/// FreeTextBox takes care of the details, such as:
	/// <list type="bullet">
	/// <item>Supplying textual descriptions for tools</item>
	/// <item>Using HTML for button rendering in certain circumstances</item>
	/// <item>Configuring toolbars with commonly used features</item>
	/// <item>Setting stylesheets</item>
	/// <item>Adding context menu items for tables</item>
	/// <item>Correcting relative URL's</item>
	/// </list>
	/// <para>Setting AutoConfigure to EnableAll will make all those features available by default, assuming that the user can use them.</para>
	/// <para>We recommend that you set AutoConfigure to EnableAll to take advantage of these features.</para>
	/// </para>
	/// </example>
	public enum AutoConfigure
	{
		/// <summary>
		/// The first member has the value zero, so an AutoConfigure field that was never set reads
		/// as Default.
		/// </summary>
		Default,

		Minimal, 

		EnableAll, 

		Alternate, 
	}

	/// <summary>
	/// Specifies the types that define how should FTB insert a line break when the Enter key is pressed.
	/// </summary>
	/// <example>
	/// <code lang="Visual Basic and MSH .vb"><FTB:FreeTextBox BreakMode="Paragraph" /></code>
	/// <code lang="#"><FTB:FreeTextBox BreakMode="Paragraph" /></code>
	/// <para>Setting BreakMode defines FTB's default behavior.  Users can undo a pressing the Enter key by pressing it again.</para>
	/// <para>We recommend that you set BreakMode to Paragraph because it is unambiguous.</para> 
	/// </example>
	public enum BreakMode
	{
		/// <summary>
		/// The enum value zero. A BreakMode that was never set reads as LineBreak rather than
		/// ParagraphBreak, although the example above recommends ParagraphBreak.
		/// </summary>
		LineBreak,

		ParagraphBreak,
	}

	/// <summary>
	/// Specifies the types that define how FTB should display tool tip.
	/// </summary>
	/// <seealso cref="FreeTextBoxControls.AutoConfigure"/>
	public enum ButtonTitleMode
	{
		None, 

		Selective,

		All,
	}

	/// <summary>
	/// Specifies the types of buttons that can be displayed in FTB's toolbar.
	/// </summary>
	public enum ButtonType
	{
		Image,

		FormButton,
	}

	/// <summary>
	/// Specifies the mode FTB uses when it is used by a browser that doesn't have design mode capabilities.
	/// </summary>
	/// <example>
	/// <code lang="Visual Basic and MSH .vb"><FTB:FreeTextBox DownlevelMode="Message" /></code>
	/// <code lang="#"><FTB:FreeTextBox DownlevelMode="Message" /></code>
	/// <para>We recommend Document for easy page layout, and TextArea for simplicity.</para>
	/// </example>
	public enum DownlevelMode
	{
		/// <summary>
		/// FTB will be rendered as a simple HTML textarea element on a browser with no design mode capabilities.
		/// </summary>
		BasicEditor,

		Document,

		Message,
		
		TextArea,
	}

	/// <summary>
	/// Specifies the mode FTB starts up in.
	/// </summary>
	/// <example>
	/// <code lang="Visual Basic and MSH .vb"><FTB:FreeTextBox EditorMode="DesignMode" /></code>
	/// <code lang="#"><FTB:FreeTextBox EditorMode="DesignMode" /></code>
	/// <para>We recommend that you choose more commonly used mode.  For example, you need to default FTB to HTML mode in an ASP.NET forum posting page.</para>
	/// </example>
	public enum EditorMode	
	{
		/// <summary>
		/// The enum value zero. An EditorMode that was never set starts the editor in HtmlMode, not
		/// DesignMode.
		/// </summary>
		HtmlMode,

		DesignMode
	}

	/// <summary>
	/// Specifies the way HtmlModeToolBar will be rendered.
	/// </summary>
	/// <seealso cref="FreeTextBoxControls.FreeTextBox.HtmlModeToolbar"/>
	public enum HtmlMode
	{
		Tabs,

		Checkbox,
	}

	/// <summary>
	/// Specifies the way FTB handles clipboard paste.
	/// </summary>
	/// <seealso cref="FreeTextBoxControls.AutoConfigure"/>
	public enum PasteMode
	{
		/// <summary>
		/// The enum value zero. Pasting is filtered only when a later member is chosen.
		/// </summary>
		Default,

		NoScript,

		NoHtml,

		Disabled,
	}

	/// <summary>
	/// Specifies the way FTB manages overflown content.
	/// </summary>
	/// <example>
	/// <code lang="Visual Basic and MSH .vb"><FTB:FreeTextBox ScrollBarMode="Style" EmbedVisualData="true" /></code>
	/// <code lang="C#"><FTB:FreeTextBox ScrollBarMode="Style" EmbedVisualData="true" /></code>
	/// <para>We recommend that you set ScrollBarMode to Style in most cases.</para>
	/// </example>
	/// <seealso cref="FreeTextBoxControls.FreeTextBox.EmbedVisualData"/>
	public enum ScrollbarMode 
	{
		/// <summary>
		/// The enum value zero. The Style member must be chosen explicitly to get the recommended
		/// scrollbar behaviour.
		/// </summary>
		None,

		Style, // Recommended
	}

	/// <summary>
	/// Specifies the action when the TAB key is pressed.
	/// </summary>
	/// <example>
	/// <code lang="Visual Basic and MSH .vb"><FTB:FreeTextBox TabMode="InsertSpaces" /></code>
	/// <code lang="C#"><FTB:FreeTextBox TabMode="InsertSpaces" /></code>
	/// <para>Setting tabMode to InsertSpaces is similar to identing in HTML code.  To make this feature more usable, tweak IndentationSpaces to a reasonable value.</para>
	/// <para>We recommend that you set TabMode to NextControl.</para>
	/// </example>
	/// <seealso cref="FreeTextBoxControls.FreeTextBox.IndentationSpaces"/>
	public enum TabMode
	{
		/// <summary>
		/// The enum value zero. A TabMode that was never set reads as Disabled, not the recommended
		/// NextControl.
		/// </summary>
		Disabled, 

		NextControl, // Recommended

		/// <summary>
		/// The width of each inserted indent is set separately through IndentationSpaces.
		/// </summary>
		InsertSpaces
	}

	/// <summary>
	/// Signature for handlers of toolbar buttons that post back to the server. The event data
	/// arrives as ToolbarPostBackButtonEventArgs.
	/// </summary>
	public delegate void ToolbarPostBackButtonEventHandler(object sender, ToolbarPostBackButtonEventArgs e);

	/// <summary>
	/// Specifies the style displayed on the toolbar
	/// </summary>
	/// <seealso cref="FreeTextBoxControls.ToolbarColorsCollection"/>
	public enum ToolbarType
	{
		/// <summary>
		/// The enum value zero, so an unset ToolbarType reads as OfficeXP.
		/// </summary>
		OfficeXP,

		Office2000,

		Office2003,

		/// <summary>
		/// The colours for this style come from ToolbarColorsCollection.
		/// </summary>
		Custom,
	}
}
