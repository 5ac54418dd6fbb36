using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;


namespace C1.Silverlight.Extended
{
	/// <summary>
	/// 	Specifies what user actions cause the <see cref="C1PageFlip"/> to flip the page.
	/// </summary>
	public enum PageFoldAction { TurnPageOnClick, TurnPageOnDoubleClick, None }

	/// <summary>
	/// 	Specifies when the <see cref="C1PageFlip"/> displays its page fold control.
	/// </summary>
	public enum PageFoldVisibility { OnMouseOver, Never, Always }

	/// <summary>
	/// 	Specifies which zone of a page the mouse pointer is located in.
	/// </summary>
	public enum BookZone { Out, BottomLeft, TopLeft, Center, TopRight, BottomRight }

	/// <summary>
	/// Specifies whether <see cref="C1PageFlip"/> applies 
	/// <see cref="C1PageFlip.PageTemplate"/> and <see cref="C1PageFlip.PageBackTemplate"/> 
	/// to the source objects displayed in <see cref="C1PageFlip"/>.
	/// </summary>
	public enum ApplyPageTemplate { True, False }
}
