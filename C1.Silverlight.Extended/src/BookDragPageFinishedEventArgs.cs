namespace C1.Silverlight.Extended
{
	using System;

	/// <summary>
	/// Provides information about the <see cref="C1BookDragHelper.BookDragPageFinished"/> event.
	/// </summary>
	public class BookDragPageFinishedEventArgs : EventArgs
	{
		/// <summary>
		/// The constructor is internal, so only this assembly creates these arguments. TargetPage
		/// cannot change after construction.
		/// </summary>
		internal BookDragPageFinishedEventArgs(int targetPage) 
		{ 
			TargetPage = targetPage; 
		}
		/// <summary>
		/// Gets the target page of the drag operation.
		/// </summary>
		public int TargetPage { get; private set; }		
	}
}
