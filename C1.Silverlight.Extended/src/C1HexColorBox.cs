using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace C1.Silverlight.Extended
{
  /// <summary>
  /// Represents a color box with ability to specify color in hexadecimal format.
  /// </summary>
  public class C1HexColorBox : C1TextBoxBase
  {
    #region ctor

    /// <summary>
    /// Creates a new instance of <see cref="C1HexColorBox"/>.
    /// </summary>
    public C1HexColorBox()
    {
      // Uses the base text box style key, so this control takes its look from the C1TextBoxBase
      // style.
      DefaultStyleKey = typeof(C1TextBoxBase);
    }

    #endregion

    #region public methods

    /// <summary>
    /// When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass) call ApplyTemplate.
    /// In simplest terms, this means the method is called just before a UI element displays in an application.
    /// </summary>
    public override void OnApplyTemplate()
    {
      string errors = string.Empty;
      base.OnApplyTemplate();

      // errors is never added to in this method, so this branch is never taken and
      // OnAfterApplyTemplate always runs.
      if (!string.IsNullOrEmpty(errors))
      {
        if (this.Template == null)
          return;

        if (!PlatformIndependent.IsInDesignMode(this))
          throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Template cannot be applied to C1HexColorBox.\nDetails: {0}", errors));
      }
      else
        OnAfterApplyTemplate();
    }

    #endregion

    #region private methods

    private void OnAfterApplyTemplate()
    {
      UpdateText();
      // Handlers are attached after the first UpdateText so the initial text does not go through
      // the filter.
      TextChanged += C1HexColorBox_TextChanged;
      LostFocus += C1HexColorBox_LostFocus;
    }

    private void OnColorChanged(Color oldValue)
    {
      // Keeps the current alpha so that a six-digit entry, which has no alpha digits, can reuse
      // it.
      _alpha = Color.A;
      UpdateText();
    }

    private void OnShowAlphaChannelChanged(bool oldValue)
    {
      UpdateText();
    }

    private void OnShowSharpPrefixChanged(bool oldValue)
    {
      UpdateText();
    }

    private void C1HexColorBox_TextChanged(object sender, TextChangedEventArgs e)
    {
      // Upper-casing lets lower-case hex digits pass the A-F filter.
      string text = Text.Trim().ToUpper();

      var text2 = "";
      var first = true;
      foreach (var ch in text.ToCharArray())
      {
        // Keeps only hex digits, plus one '#' and only as the first kept character when the prefix
        // is shown.
        if ('0' <= ch && ch <= '9' || 'A' <= ch && ch <= 'F' || ch == '#' && ShowSharpPrefix && first)
        {
          text2 += ch;
          first = false;
        }
      }
      if (ShowSharpPrefix && !text2.StartsWith("#"))
        text2 = "#" + text2;

      // Example: prefix shown and alpha shown gives 1 + 8 = 9 characters; neither gives 6.
      var requiredLength = (ShowSharpPrefix ? 1 : 0) + (ShowAlphaChannel ? 8 : 6);
      if (text2.Length > requiredLength)
        text2 = text2.Substring(0, requiredLength);

      // Rewriting Text raises TextChanged again; the second pass finds the text unchanged and
      // reaches the conversion branch.
      if (Text != text2)
      {
        var selectionStart = SelectionStart;
        Text = text2;
        // Restores the caret, keeping it after the '#' and no further than the allowed length.
        SelectionStart = Math.Max(ShowSharpPrefix ? 1 : 0, Math.Min(requiredLength, selectionStart));
      }
      else if (Text.Length == requiredLength)
        Color = WebColor.ToColor(Text, _alpha); // convert text to color
    }

    private void UpdateText()
    {
      Text = FormatColor(Color, ShowSharpPrefix, ShowAlphaChannel);
    }

    private void C1HexColorBox_LostFocus(object sender, RoutedEventArgs e)
    {
      // Replaces any unfinished entry with the formatted current color when focus leaves.
      UpdateText();
    }

    private static string FormatColor(Color color, bool showSharpPrefix, bool showAlphaChannel)
    {
      // Produces AARRGGBB or RRGGBB in upper case, for example "#FF0080C0" with both options on.
      return (showSharpPrefix ? "#" : "") + (showAlphaChannel ? string.Format("{0:X2}", color.A) : "") + string.Format("{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B);
    }
    #endregion

    #region public properties

    /// <summary>
    /// Gets or sets current color.
    /// </summary>
    public Color Color
    {
      get { return (Color)GetValue(ColorProperty); }
      set { SetValue(ColorProperty, value); }
    }
    /// <summary>
    /// Occurs when the value of the <see cref="Color"/> property changes.
    /// </summary>

    public event EventHandler<PropertyChangedEventArgs<Color>> ColorChanged;

    private static void OnColorPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      C1HexColorBox current = d as C1HexColorBox;
      Color oldValue = (Color)e.OldValue;

      current.OnColorChanged(oldValue);

      // _throwColorChanged is never set to false here, so the event is raised on every change.
      if (current.ColorChanged != null && current._throwColorChanged)
        current.ColorChanged(current, new PropertyChangedEventArgs<Color> { OldValue = (Color)e.OldValue, NewValue = (Color)e.NewValue });
    }

    /// <summary>
    /// Set whether to hide or show alpha channel in the hex string.
    /// </summary>
    public bool ShowAlphaChannel
    {
      get { return (bool)GetValue(ShowAlphaChannelProperty); }
      set { SetValue(ShowAlphaChannelProperty, value); }
    }

    private static void OnShowAlphaChannelPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      C1HexColorBox current = d as C1HexColorBox;
      bool oldValue = (bool)e.OldValue;
      current.OnShowAlphaChannelChanged(oldValue);
    }

    /// <summary>
    /// Set whether to hide or show #-hash sign in the hex string.
    /// </summary>
    public bool ShowSharpPrefix
    {
      get { return (bool)GetValue(ShowSharpPrefixProperty); }
      set { SetValue(ShowSharpPrefixProperty, value); }
    }

    private static void OnShowSharpPrefixPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      C1HexColorBox current = d as C1HexColorBox;
      bool oldValue = (bool)e.OldValue;
      current.OnShowSharpPrefixChanged(oldValue);
    }
    #endregion

    #region public static fields

    /// <summary>
    /// Identifies the <see cref="Color"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty ColorProperty = DependencyProperty.Register(
    "Color",
    typeof(Color),
    typeof(C1HexColorBox),
    new PropertyMetadata(OnColorPropertyChanged));
    /// <summary>
    /// Identifies the <see cref="ShowAlphaChannel"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty ShowAlphaChannelProperty = DependencyProperty.Register(
    "ShowAlphaChannel",
    typeof(bool),
    typeof(C1HexColorBox),
    new PropertyMetadata(true, OnShowAlphaChannelPropertyChanged));
    /// <summary>
    /// Identifies the <see cref="ShowSharpPrefix"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty ShowSharpPrefixProperty = DependencyProperty.Register(
    "ShowSharpPrefix",
    typeof(bool),
    typeof(C1HexColorBox),
    new PropertyMetadata(false, OnShowSharpPrefixPropertyChanged));
    #endregion

    #region private fields

    /// <summary>
    /// Opaque until a color is assigned.
    /// </summary>
    private byte _alpha = 255;
    private bool _throwColorChanged = true;

    #endregion
  }
}
