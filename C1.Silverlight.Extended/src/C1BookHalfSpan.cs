namespace C1.Silverlight.Extended
{
	using System.Windows;
	using System.Windows.Controls;

	/// <summary>
	/// Represents a spread half cell in <see cref="C1Book"/> control.
	/// </summary>
	public class C1BookHalfSpan : ContentPresenter
	{
		private Dock _dock;
		/// <summary>
		/// Gets or sets a constant that specifies how a control is docked.
		/// </summary>
		public Dock Dock
		{
			get
			{
				return _dock;
			}
			set
			{
				_dock = value;
				UpdateAlignment();
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="C1BookHalfSpan"/> class.
		/// </summary>
		public C1BookHalfSpan()
		{
			UpdateAlignment();
		}

		/// <summary>
		/// Updates HorizontalAlignment and VerticalAlignment properties on the base on 
		/// Dock property value.
		/// </summary>
		void UpdateAlignment()
		{
			// Dock defaults to Left, so a new span starts with Left horizontal alignment and
			// Stretch vertical alignment.
			switch (Dock)
			{
				case Dock.Left:
					HorizontalAlignment = HorizontalAlignment.Left;
					VerticalAlignment = VerticalAlignment.Stretch;
					break;
				case Dock.Top:
					HorizontalAlignment = HorizontalAlignment.Stretch;
					VerticalAlignment = VerticalAlignment.Top;
					break;
				case Dock.Right:
					HorizontalAlignment = HorizontalAlignment.Right;
					VerticalAlignment = VerticalAlignment.Stretch;
					break;
				case Dock.Bottom:
					HorizontalAlignment = HorizontalAlignment.Stretch;
					VerticalAlignment = VerticalAlignment.Bottom;
					break;
			}
		}

		/// <summary>
		/// Doubles the size along the docked, non-stretched axis so the content is laid out at full
		/// spread size. For example, width 300 docked Left gives 600. Infinity stays infinity.
		/// </summary>
		private Size Double(Size s)
		{
			if (HorizontalAlignment != HorizontalAlignment.Stretch)
				s.Width += s.Width;

			if (VerticalAlignment != VerticalAlignment.Stretch)
				s.Height += s.Height;

			return s;
		}

		/// <summary>
		/// Измеряет оптимальный размер дочерних элементов.
		/// </summary>
		/// <param name="availableSize">Размер доступного на нач. компоновки.</param>
		/// <returns>Предписанный размер</returns>
		protected override Size MeasureOverride(Size availableSize)
		{
			// Alignment is re-derived from Dock before each pass because Double depends on it.
			UpdateAlignment();
			var measured = base.MeasureOverride(Double(availableSize));
			// On finite axes the span claims its whole slot. On an infinite axis it reports the
			// content's measured size instead.
			return new Size(
				double.IsPositiveInfinity(availableSize.Width) ? measured.Width : availableSize.Width,
				double.IsPositiveInfinity(availableSize.Height) ? measured.Height : availableSize.Height
				);
		}

		/// <summary>
		/// Размещает дочерние элементы заданном размере.
		/// </summary>
		/// <param name="finalSize">Размер, выделенный родителем</param>
		/// <returns>Размер, реально размещенный за родителем</returns>
		protected override Size ArrangeOverride(Size finalSize)
		{
			// It should be corrected in OnPropertyChanged. Because of some bug in Silverlight it is here.
			UpdateAlignment(); 
			return base.ArrangeOverride(Double(finalSize));
		}
	}
}
