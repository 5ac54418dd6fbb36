using System.Windows;
using System.ComponentModel;

namespace C1.Silverlight.Extended
{
	/// <summary>
	/// Specifies the read-only interface for all type editor controls.
	/// </summary>
	public interface ITypeEditorControl
	{
		/// <summary>
		/// Gets whether the type editor supports the given property.
		/// </summary>
		/// <param name="Property">Property to check.</param>
		/// <returns>True if supported.</returns>
		bool Supports(Extended.PropertyAttribute Property);

		/// <summary>
		/// Attach to the editor.
		/// </summary>
		/// <param name="property">PropertyAttribute to attach to.</param>
		void Attach(Extended.PropertyAttribute property);

		/// <summary>
		/// Detach the editor.
		/// </summary>
		/// <param name="property">PropertyAttribute to detach from.</param>
		void Detach(Extended.PropertyAttribute property);

		/// <summary>
		/// Create a new instance of the editor.
		/// </summary>
		/// <returns>The new ITypeEditorControl interface.</returns>
		ITypeEditorControl Create();

		/// <summary>
		/// Occurs when the value attribute is changed.
		/// </summary>
		event System.ComponentModel.PropertyChangedEventHandler ValueChanged;
	}
}
