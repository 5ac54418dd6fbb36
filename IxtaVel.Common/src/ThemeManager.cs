/*
 * Exposes named entries of the running WPF application's resource dictionary as typed properties,
 * so code can fetch brushes, styles, effects, fonts and sizes through a property instead of a
 * string key. Each getter looks its key up in Application.Current.Resources at the moment it is
 * read and keeps no state of its own, so a resource replaced at runtime is seen on the next read.
 * Reference-typed properties use an as cast and yield null when the key is absent or holds another
 * type. The double, FontWeight and FontStyle properties cast directly and throw instead. Instances
 * can be created freely and read in any order, but only once the application's resources are
 * loaded.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace IxtaVel.Common
{
    /// <summary>
    /// Every member reads through Application.Current, which is null outside a running WPF
    /// Application, so reading any property there throws NullReferenceException; the class declares
    /// no fields, so separate instances behave identically.
    /// </summary>
    public class ThemeManager
    {
        /// <summary>
        /// The Resources indexer also searches merged dictionaries and returns null for an unknown
        /// key; the as cast then passes that null on rather than throwing, so a caller assigning
        /// this Style must allow for null when the key is missing.
        /// </summary>
        public Style Login_MainNav { get { return Application.Current.Resources["Login_MainNav"] as Style; } }
        public Brush ComboBG { get { return Application.Current.Resources["ComboBG"] as Brush; } }
        public Brush Login_MainNav_Pressed { get { return Application.Current.Resources["Login_MainNav_Pressed"] as Brush; } }
        public Brush App_Background_Lower { get { return Application.Current.Resources["App_Background_Lower"] as Brush; } }
        /// <summary>
        /// Typed as SolidColorBrush rather than Brush, so if the entry under this key is a gradient
        /// or any other brush kind this returns null, not the brush; the same holds for every
        /// SolidColorBrush property below.
        /// </summary>
        public SolidColorBrush RectFill10 { get { return Application.Current.Resources["RectFill10"] as SolidColorBrush; } }
        public Brush App_Background_Upper { get { return Application.Current.Resources["App_Background_Upper"] as Brush; } }
        public SolidColorBrush ForeBlack { get { return Application.Current.Resources["ForeBlack"] as SolidColorBrush; } }
        public Brush OrangeShade { get { return Application.Current.Resources["OrangeShade"] as Brush; } }
        public SolidColorBrush ForeWhite { get { return Application.Current.Resources["ForeWhite"] as SolidColorBrush; } }
        public SolidColorBrush RectFill08 { get { return Application.Current.Resources["RectFill08"] as SolidColorBrush; } }
        /// <summary>
        /// The as cast requires a DropShadowEffect exactly, so an entry of another effect type
        /// under this key comes back as null.
        /// </summary>
        public System.Windows.Media.Effects.DropShadowEffect DropShadow_Large_Panes { get { return Application.Current.Resources["DropShadow_Large_Panes"] as System.Windows.Media.Effects.DropShadowEffect; } }
        public SolidColorBrush RectFill11 { get { return Application.Current.Resources["RectFill11"] as SolidColorBrush; } }
        public Style ScrollViewerSleek { get { return Application.Current.Resources["ScrollViewerSleek"] as Style; } }
        public Brush RectangleFillLinGrad08 { get { return Application.Current.Resources["RectangleFillLinGrad08"] as Brush; } }
        public Style SeparatorDeepCut { get { return Application.Current.Resources["SeparatorDeepCut"] as Style; } }
        public Brush Button_MainNav_Hover { get { return Application.Current.Resources["Button_MainNav_Hover"] as Brush; } }

        public Brush Login_book_cover { get { return Application.Current.Resources["Login_book_cover"] as Brush; } }
        /// <summary>
        /// FontWeight is a struct, so this uses a direct unboxing cast: a missing key yields null
        /// and unboxing it throws NullReferenceException, while a value of another type throws
        /// InvalidCastException.
        /// </summary>
        public FontWeight FontBold { get { return (FontWeight)Application.Current.Resources["FontBold"]; } }
        /// <summary>
        /// The stored value must be boxed as a double exactly; for example, an entry stored as the
        /// int 12 throws InvalidCastException here instead of converting to 12.0. Every fontSize
        /// property in this class follows the same rule.
        /// </summary>
        public double fontSize02 { get { return (double)Application.Current.Resources["fontSize02"]; } }
        public Style CheckBox_Global { get { return Application.Current.Resources["CheckBox_Global"] as Style; } }
        public Style MaskedTextBox_Global { get { return Application.Current.Resources["MaskedTextBox_Global"] as Style; } }
        public SolidColorBrush CursorSelectionBck { get { return Application.Current.Resources["CursorSelectionBck"] as SolidColorBrush; } }
        public Style PasswordBoxGlobal { get { return Application.Current.Resources["PasswordBoxGlobal"] as Style; } }
        public FontFamily FontTahoma8 { get { return Application.Current.Resources["FontTahoma8"] as FontFamily; } }
        public Brush PathFillLinGrad11 { get { return Application.Current.Resources["PathFillLinGrad11"] as Brush; } }
        public Brush PathFillLinGrad12 { get { return Application.Current.Resources["PathFillLinGrad12"] as Brush; } }
        public Brush PathFillLinGrad13 { get { return Application.Current.Resources["PathFillLinGrad13"] as Brush; } }
        public Style Login_MainNav_Cancel { get { return Application.Current.Resources["Login_MainNav_Cancel"] as Style; } }
        /// <summary>
        /// The as cast checks only that the entry is a Style, not which control type its TargetType
        /// names, so a Style meant for another control still comes back here.
        /// </summary>
        public Style C1ComboBoxStyle1 { get { return Application.Current.Resources["C1ComboBoxStyle1"] as Style; } }
        public SolidColorBrush Combobox_fore { get { return Application.Current.Resources["Combobox_fore"] as SolidColorBrush; } }
        public Style C1ComboBoxItemStyle1 { get { return Application.Current.Resources["C1ComboBoxItemStyle1"] as Style; } }


        public FontFamily FontSegoeSemiBold { get { return Application.Current.Resources["FontSegoeSemiBold"] as FontFamily; } }
        public double fontSize07 { get { return (double)Application.Current.Resources["fontSize07"]; } }
        public SolidColorBrush TextblockRunForeground04 { get { return Application.Current.Resources["TextblockRunForeground04"] as SolidColorBrush; } }
        public SolidColorBrush BorderBrush09 { get { return Application.Current.Resources["BorderBrush09"] as SolidColorBrush; } }
        public Brush PathFillRadGrad08 { get { return Application.Current.Resources["PathFillRadGrad08"] as Brush; } }
        /// <summary>
        /// A hyphen cannot appear in a C# identifier, so the key string differs from the property
        /// name here; renaming either the property or the resource leaves the other unmatched.
        /// </summary>
        public Brush Login_Book_Pin { get { return Application.Current.Resources["Login_Book-Pin"] as Brush; } }
        public Brush RectangleFill04 { get { return Application.Current.Resources["RectangleFill04"] as Brush; } }

        public Style login_Keypad_Switch { get { return Application.Current.Resources["login_Keypad_Switch"] as Style; } }
        public double fontSize01 { get { return (double)Application.Current.Resources["fontSize01"]; } }
        public Style PasswordBoxAndInfo { get { return Application.Current.Resources["PasswordBoxAndInfo"] as Style; } }
        public SolidColorBrush Borderwhite { get { return Application.Current.Resources["Borderwhite"] as SolidColorBrush; } }
        public SolidColorBrush BorderBrush06 { get { return Application.Current.Resources["BorderBrush06"] as SolidColorBrush; } }
        public Brush BorderBackground_LinGrad02 { get { return Application.Current.Resources["BorderBackground_LinGrad02"] as Brush; } }
        public Style ToggleButtonChngPsw { get { return Application.Current.Resources["ToggleButtonChngPsw"] as Style; } }
        public Style HyperlinkButtonOnWhiteBG { get { return Application.Current.Resources["HyperlinkButtonOnWhiteBG"] as Style; } }
        public SolidColorBrush BorderBrush14 { get { return Application.Current.Resources["BorderBrush14"] as SolidColorBrush; } }
        public Brush RectangleFillLinGrad07 { get { return Application.Current.Resources["RectangleFillLinGrad07"] as Brush; } }
        public Brush TxtblkRunFrgrnd03 { get { return Application.Current.Resources["TxtblkRunFrgrnd03"] as Brush; } }

        public Brush Login_Radio_BG { get { return Application.Current.Resources["Login_Radio_BG"] as Brush; } }
        public Style Login_Radio { get { return Application.Current.Resources["Login_Radio"] as Style; } }
        public Style NewProgress { get { return Application.Current.Resources["NewProgress"] as Style; } }
        /// <summary>
        /// Fetched as a DropShadowEffect like DropShadow_Large_Panes, so a glow defined with any
        /// other effect type under this key returns null.
        /// </summary>
        public System.Windows.Media.Effects.DropShadowEffect Glow_Blue { get { return Application.Current.Resources["Glow_Blue"] as System.Windows.Media.Effects.DropShadowEffect; } }
        public Brush RectangleFillLinGrad09 { get { return Application.Current.Resources["RectangleFillLinGrad09"] as Brush; } }

        public Brush KeyPad_Lower_Bg { get { return Application.Current.Resources["KeyPad_Lower_Bg"] as Brush; } }
        public SolidColorBrush BorderBrush10 { get { return Application.Current.Resources["BorderBrush10"] as SolidColorBrush; } }

        public Brush FooterBG { get { return Application.Current.Resources["FooterBG"] as Brush; } }
        /// <summary>
        /// Same unboxing rule as FontBold: FontStyle is a struct, so a missing or differently typed
        /// entry throws rather than returning null.
        /// </summary>
        public FontStyle FontItalic { get { return (FontStyle)Application.Current.Resources["FontItalic"]; } }

        public SolidColorBrush TextblockRunForeground03 { get { return Application.Current.Resources["TextblockRunForeground03"] as SolidColorBrush; } }
        public double fontSize16 { get { return (double)Application.Current.Resources["fontSize16"]; } }
        public FontFamily FontArial { get { return Application.Current.Resources["FontArial"] as FontFamily; } }
        public Style ScrollviewerNavPanel { get { return Application.Current.Resources["ScrollviewerNavPanel"] as Style; } }

        /// <summary>
        /// LoginForeBlack and LoginForeWhite read keys separate from ForeBlack and ForeWhite, so
        /// these colors can differ from the general foreground colors despite the similar names.
        /// </summary>
        public SolidColorBrush LoginForeBlack { get { return Application.Current.Resources["LoginForeBlack"] as SolidColorBrush; } }
        public SolidColorBrush LoginForeWhite { get { return Application.Current.Resources["LoginForeWhite"] as SolidColorBrush; } }

    }
}
