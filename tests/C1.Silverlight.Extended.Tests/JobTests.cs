/*
 * Drives the extended controls and the property grid editors through their public members, as a
 * caller would. Most tests build one control, give it a small template made in code, then raise
 * mouse or key events or set properties and check what follows. The Ui helpers supply the
 * templates, named parts, clicks, key presses and tree searches. The static helpers here build
 * shared fixtures such as the expander template, the color picker part and the reflector. Parts
 * are looked up by name only after ApplyTemplate has built them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using C1.Silverlight.Extended.PropertyGrid;
using Xunit;
using static C1.Silverlight.Extended.Tests.Ui;

namespace C1.Silverlight.Extended.Tests
{
    /// <summary>One test per job, each through the control as a caller uses it.</summary>
    public class JobTests
    {
        /// <summary>
        /// Builds a style whose single setter holds a template of a ToggleButton named ExpandButton
        /// and a ContentPresenter. The expander test takes the template from the first setter, so a
        /// setter added before this one would hand it the wrong value.
        /// </summary>
        internal static Style ExpanderStyle()
        {
            var style = new Style(typeof(C1AccordionItem));
            style.Setters.Add(new Setter(Control.TemplateProperty, Template(() => GridOf(new ToggleButton().Named("ExpandButton"), new ContentPresenter()))));
            return style;
        }

        /// <summary>
        /// Returns the generated container for the item at index; the cast throws if the container
        /// is of another type.
        /// </summary>
        internal static C1AccordionItem Container(C1Accordion accordion, int index)
        {
            return (C1AccordionItem)accordion.ItemContainerGenerator.ContainerFromIndex(index);
        }

        [Fact]
        public void AccordionKeepsOneItemOpenAndStacksItems()
        {
            var accordion = new C1Accordion();
            foreach (var name in new[] { "A", "B", "C" })
                accordion.Items.Add(name);
            var items = Enumerable.Range(0, 3).Select(i => Container(accordion, i)).ToArray();
            var log = new List<string>();
            // Each entry reads as content=new value, for example A=True, so the log records which
            // item changed and in what order.
            accordion.IsItemExpandedChanged += (s, e) => log.Add(((C1AccordionItem)s).Content + "=" + ((PropertyChangedEventArgs<bool>)e).NewValue);

            // Opening C while A is open must collapse A. The expected log has A=False before
            // C=True, and ExpandedItem reports the content C rather than its container.
            items[0].IsExpanded = true;
            items[2].IsExpanded = true;

            Assert.False(items[0].IsExpanded);
            Assert.Equal("C", accordion.ExpandedItem);
            Assert.Equal(new[] { "A=True", "A=False", "C=True" }, log);
            // The containers' visual parent is a Grid laid out vertically by default, with one row
            // per item and no columns, each item in the row of its index.
            var grid = (Grid)VisualTreeHelper.GetParent(items[0]);
            Assert.Equal(3, grid.RowDefinitions.Count);
            Assert.Empty(grid.ColumnDefinitions);
            Assert.Equal(new[] { 0, 1, 2 }, items.Select(i => System.Windows.Controls.Grid.GetRow(i)));

            // With Fill on and a leftward direction the grid switches to columns. Its rows are
            // dropped, the expected widths are Auto, Auto and a star for the third column, and
            // every item takes on the accordion's direction.
            accordion.Fill = true;
            accordion.ExpandDirection = ExpandDirection.Left;
            Assert.Empty(grid.RowDefinitions);
            Assert.Equal(new[] { GridLength.Auto, GridLength.Auto, new GridLength(1, GridUnitType.Star) }, grid.ColumnDefinitions.Select(c => c.Width));
            Assert.All(items, i => Assert.Equal(ExpandDirection.Left, i.ExpandDirection));
            // Header font size and foreground set on the accordion are expected to reach every
            // item.
            accordion.HeaderFontSize = 20;
            accordion.Foreground = new SolidColorBrush(Colors.Red);
            Assert.All(items, i => Assert.Equal((20.0, Colors.Red), (i.HeaderFontSize, ((SolidColorBrush)i.Foreground).Color)));
        }

        [Fact]
        public void ExpanderButtonExpandsAndChangingCanCancel()
        {
            // The template comes from the ExpanderStyle fixture and is applied to a C1Expander,
            // whose ExpandButton part is then found by name.
            var expander = new C1Expander { Template = ExpanderStyle().Setters.OfType<Setter>().First().Value as ControlTemplate };
            expander.ApplyTemplate();
            var button = Part<ToggleButton>(expander, "ExpandButton");
            var changed = new List<bool>();
            expander.IsExpandedChanged += (s, e) => changed.Add(e.NewValue);
            // The handler reads cancel each time it runs, so changing the local later switches the
            // same handler from cancelling to allowing.
            bool cancel = true;
            expander.IsExpandedChanging += (s, e) => e.Cancel = cancel;

            // The cancelled click leaves IsExpanded false and also returns the toggle button to
            // unchecked, so button and property stay in step.
            Click(button);
            Assert.False(expander.IsExpanded);
            Assert.False(button.IsChecked);

            cancel = false;
            Click(button);
            Assert.True(expander.IsExpanded);
            // A single changed event carrying true shows that the cancelled attempt raised no
            // IsExpandedChanged.
            Assert.Equal(new[] { true }, changed);
            Assert.Equal("Expanded", VisualStateManager.GetRequestedStates(expander).Last());

            // Setting the property in code updates the button and the requested visual state just
            // as a click does.
            expander.IsExpanded = false;
            Assert.False(button.IsChecked);
            Assert.Equal("Collapsed", VisualStateManager.GetRequestedStates(expander).Last());
        }

        [Fact]
        public void HexColorTextAndColorConvertBothWays()
        {
            // By default the color is shown as AARRGGBB hex without a prefix, so alpha 0x80 with
            // 0x11, 0x22, 0x33 gives 80112233.
            var box = new C1HexColorBox();
            box.OnApplyTemplate();
            box.Color = Color.FromArgb(0x80, 0x11, 0x22, 0x33);
            Assert.Equal("80112233", box.Text);
            // With the prefix on and alpha hidden, the same color reads #112233.
            box.ShowSharpPrefix = true;
            box.ShowAlphaChannel = false;
            Assert.Equal("#112233", box.Text);

            // Text without an alpha byte keeps the current alpha 0x80 and replaces only red, green
            // and blue. Lowercase digits are accepted.
            box.Text = "#aabbcc";
            Assert.Equal(Color.FromArgb(0x80, 0xAA, 0xBB, 0xCC), box.Color);

            // WebColor.ToColor gives six digits full alpha FF and reads eight digits alpha first,
            // so 40010203 has alpha 0x40.
            Assert.Equal(Color.FromArgb(0xFF, 0xFF, 0x80, 0x00), WebColor.ToColor("#FF8000"));
            Assert.Equal(Color.FromArgb(0x40, 0x01, 0x02, 0x03), WebColor.ToColor("40010203"));
        }

        /// <summary>
        /// Builds a color picker part with its five named grids and applies the template, which
        /// fills them with C1ColorButton instances. Each button's Tag is a ColorInfo whose Location
        /// gives its column as X and its row as Y.
        /// </summary>
        internal static C1BasicColorPickerPart ColorPickerPart()
        {
            var part = new C1BasicColorPickerPart();
            part.Template = Template(() => GridOf(new Grid().Named("ThemeColorsHeader"), new Grid().Named("ThemeColorsValues"),
                new Grid().Named("StandardColors"), new Grid().Named("RecentColors"), new Grid().Named("TransparentColor")));
            part.ApplyTemplate();
            return part;
        }

        /// <summary>
        /// Single throws when no button, or more than one, has the requested location, so a layout
        /// change shows up as an exception rather than a wrong color.
        /// </summary>
        internal static C1ColorButton Button(C1BasicColorPickerPart part, int x, int y)
        {
            return Descendants<C1ColorButton>(part).Single(b => ((ColorInfo)b.Tag).Location == new Point(x, y));
        }

        [Fact]
        public void BasicColorPickerOffersColorsAndPicksByMouseAndKeys()
        {
            var part = ColorPickerPart();
            var palette = ColorPalette.GetColorPalette(Office2007ColorTheme.Office);
            int picked = 0;
            part.ColorPicked += (s, e) => picked++;

            // Expected layout: row 0 holds the theme palette in column order, and rows 1 to 5 hold
            // five shades under each theme color. Row 6 holds the standard palette, and the
            // transparent button sits at (0, 7) until a color is picked.
            Assert.Equal(palette[3].Color, Button(part, 3, 0).Color);
            Assert.Equal(5, Descendants<C1ColorButton>(part).Count(b => ((ColorInfo)b.Tag).Location.X == 3 && ((ColorInfo)b.Tag).Location.Y is > 0 and < 6));
            Assert.Equal(ColorPalette.GetColorPalette(Office2007ColorTheme.Standard)[9].Color, Button(part, 9, 6).Color);
            Assert.Equal(Colors.Transparent, Button(part, 0, 7).Color);

            // Picking raises ColorPicked once and puts the color into the recent row at (0, 7),
            // pushing the transparent button down to (0, 8).
            Click(Button(part, 3, 0));
            Assert.Equal(palette[3].Color, part.SelectedColor);
            Assert.Equal(1, picked);
            Assert.Equal(palette[3].Color, Button(part, 0, 7).Color);
            Assert.Equal(Colors.Transparent, Button(part, 0, 8).Color);

            // Focus selects the first button. Left from column 0 wraps to column 9, Down moves to
            // row 1, and Home returns to (0, 0).
            part.Focus();
            Assert.True(Button(part, 0, 0).IsSelected);
            Key(part, System.Windows.Input.Key.Left);
            Assert.True(Button(part, 9, 0).IsSelected);
            Key(part, System.Windows.Input.Key.Down);
            Assert.True(Button(part, 9, 1).IsSelected);
            Key(part, System.Windows.Input.Key.Home);
            Assert.True(Button(part, 0, 0).IsSelected);
            // End goes to the last button, which after the pick is the transparent one at (0, 8).
            // Enter picks it, raising the second ColorPicked.
            Key(part, System.Windows.Input.Key.End);
            Key(part, System.Windows.Input.Key.Enter);
            Assert.Equal(Colors.Transparent, part.SelectedColor);
            Assert.Equal(2, picked);
        }

        [Fact]
        public void SpectrumPickerMapsColorToHueAlphaAndPadAndBack()
        {
            var gradient = new LinearGradientBrush();
            gradient.GradientStops.Add(new GradientStop());
            // The Hue slider spans 0 to 360 degrees and the Alpha slider 0 to 1. The alpha
            // slider's gradient has one stop, so the test can see which color the picker writes
            // into it.
            var picker = new C1SpectrumColorPicker
            {
                Template = Template(() => GridOf(new Canvas().Named("Pad"), new Border().Named("Indicator"),
                    new Slider { Maximum = 360 }.Named("Hue"), new Slider { Maximum = 1, Background = gradient }.Named("Alpha")))
            };
            picker.ApplyTemplate();
            var pad = Part<Canvas>(picker, "Pad");
            // The indicator is moved out of the template grid into the pad canvas so that
            // Canvas.Left and Top apply to it. Let removes it from its old parent and passes the
            // same element on to Add.
            pad.Children.Add(Part<Border>(picker, "Indicator").Let(b => ((Grid)b.Parent).Children.Remove(b)));
            // A 100 by 100 pad lets the indicator's position read directly as hundredths of each
            // axis.
            pad.Arrange(new Rect(0, 0, 100, 100));

            // Green at alpha 128 is expected to give hue 120, alpha 128/255, the indicator at left
            // 100 and top 0, and the gradient stop the same color at full alpha. Pending
            // dispatcher work runs before the parts are read.
            picker.Color = Color.FromArgb(128, 0, 255, 0);
            Dispatcher.Main.DoEvents();
            var indicator = Part<Border>(picker, "Indicator");
            Assert.Equal(120, Part<Slider>(picker, "Hue").Value, 3);
            Assert.Equal(128 / 255.0, Part<Slider>(picker, "Alpha").Value, 6);
            Assert.Equal(100, Canvas.GetLeft(indicator), 3);
            Assert.Equal(0, Canvas.GetTop(indicator), 3);
            Assert.Equal(Color.FromArgb(255, 0, 255, 0), gradient.GradientStops[0].Color);

            // Moving the Hue slider to 240 turns the color blue and keeps alpha 128.
            Part<Slider>(picker, "Hue").Value = 240;
            Assert.Equal(Color.FromArgb(128, 0, 0, 255), picker.Color);

            // A click at (50, 25) on the 100 by 100 pad is expected to give saturation 50/100 =
            // 0.5 and luminance 0.75 * 0.75 = 0.5625. Hue 240 and alpha 128 are kept from before.
            Click(pad, 50, 25);
            Assert.Equal(new C1HslColor { Hue = 240, Saturation = 0.5f, Luminance = 0.75f * 0.75f }.ToColor(128), picker.Color);
        }

        [Fact]
        public void ColorSliderTrackClickMovesValueThere()
        {
            var slider = new C1ColorSlider { Maximum = 1 };
            slider.Template = Template(() => GridOf(new Border().Named("TopTrack"), new Thumb().Named("VerticalThumb")));
            slider.ApplyTemplate();
            // The slider is 110 high with a 10-high thumb. A press on the top track at y 30 is
            // expected to set the value to 0.75 of its 0 to 1 range.
            slider.Arrange(new Rect(0, 0, 20, 110));
            Part<Thumb>(slider, "VerticalThumb").Arrange(new Rect(0, 0, 20, 10));

            Part<Border>(slider, "TopTrack").RaiseEvent(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventArgs(new Point(5, 30)));
            Assert.Equal(0.75, slider.Value, 6);
        }

        /// <summary>
        /// Builds a reflector around content with a ContentPresenter and a grid named Reflection,
        /// then applies the template so the reflection panel exists.
        /// </summary>
        internal static C1Reflector Reflector(FrameworkElement content)
        {
            var reflector = new C1Reflector { Content = content, Template = Template(() => GridOf(new ContentPresenter(), new Grid().Named("Reflection"))) };
            reflector.ApplyTemplate();
            return reflector;
        }

        [Fact]
        public void ReflectionFollowsElementAndSettings()
        {
            var content = new Border();
            var reflector = Reflector(content);
            var effect = new ReflectionEffect();
            reflector.ReflectionEffects.Add(effect);
            // After arranging at 200 by 100 with one default ReflectionEffect, the reflection
            // panel takes the content width and is flipped by a 180 degree X rotation. It is
            // offset down by 2 * 100 - 0.5 * 100 = 150, where 0.5 is the effect's reflection
            // plane, and the effect sits on the panel's first child.
            reflector.Arrange(new Rect(0, 0, 200, 100));
            reflector.UpdateLayout();

            var panel = Part<Grid>(reflector, "Reflection");
            var projection = (PlaneProjection)panel.Projection;
            Assert.Equal(200, panel.Width);
            Assert.Equal(180, projection.RotationX);
            Assert.Equal(2 * 100 - 0.5 * 100, projection.GlobalOffsetY);
            Assert.Equal(0.5, effect.ReflectionPlane);
            Assert.Equal(0.25, effect.Eye.Y);
            Assert.Same(effect, ((Grid)panel.Children[0]).Effect);

            // A projection on the content is copied to the panel and followed when it changes
            // later, and the effect's matrix is recomputed for the new angle.
            content.Projection = new PlaneProjection { RotationY = 30 };
            Assert.Equal(30, ((PlaneProjection)panel.Projection).RotationY);
            var tilted = effect.Matrix;
            ((PlaneProjection)content.Projection).RotationY = 10;
            Assert.Equal(10, ((PlaneProjection)panel.Projection).RotationY);
            Assert.NotEqual(tilted, effect.Matrix);

            // The mirror image is the ImageBrush background of the innermost grid. Its visual
            // source is cleared when the reflector leaves a loaded tree and set back to the
            // content when it returns.
            var mirror = (ImageBrush)((Grid)((Grid)panel.Children[0]).Children[0]).Background;
            var host = GridOf(reflector);
            host.RaiseLoaded();
            host.Children.Remove(reflector);
            Assert.Null(C1VisualImageSource.GetSource(mirror));
            host.Children.Add(reflector);
            reflector.UpdateLayout();
            Assert.Same(content, C1VisualImageSource.GetSource(mirror)?.Element);

            // Turning the reflection off collapses the panel.
            reflector.ShowReflection = false;
            Assert.Equal(Visibility.Collapsed, panel.Visibility);

            // AutoUpdateReflection on a cover flow item is expected to reach the AutoUpdate of the
            // C1Reflector named Reflector in its template.
            var item = new C1CoverFlowItem { Template = Template(() => Reflector(new Border()).Named("Reflector")), AutoUpdateReflection = false };
            item.ApplyTemplate();
            Assert.False(Part<C1Reflector>(item, "Reflector").AutoUpdate);

            // A source attached to an ImageBrush is drawn on the next Rendering event into a
            // WriteableBitmap of its element. Attaching one to a SolidColorBrush throws
            // ArgumentException.
            var brush = new ImageBrush();
            C1VisualImageSource.SetSource(brush, new C1VisualImageSource { Element = content });
            CompositionTarget.RaiseRendering();
            Assert.Same(content, ((WriteableBitmap)brush.ImageSource).Element);
            Assert.Throws<ArgumentException>(() => C1VisualImageSource.SetSource(new SolidColorBrush(), new C1VisualImageSource()));
        }

        [Fact]
        public void BookHalfSpanDocksAndDoublesTheDockedAxis()
        {
            var content = new MeasuredElement();
            // The half span docks left by default and doubles the available width for its content.
            // A 300 by 200 measure therefore hands the content 600 by 200, while the span itself
            // asks for 300 by 200. Docked at the bottom, it stretches horizontally and doubles the
            // height instead, giving 300 by 400.
            var span = new C1BookHalfSpan { Content = content };
            Assert.Equal(HorizontalAlignment.Left, span.HorizontalAlignment);
            Assert.Equal(VerticalAlignment.Stretch, span.VerticalAlignment);

            span.Measure(new Size(300, 200));
            Assert.Equal(new Size(600, 200), content.Available);
            Assert.Equal(new Size(300, 200), span.DesiredSize);

            span.Dock = Dock.Bottom;
            Assert.Equal(HorizontalAlignment.Stretch, span.HorizontalAlignment);
            Assert.Equal(VerticalAlignment.Bottom, span.VerticalAlignment);
            span.Measure(new Size(300, 200));
            Assert.Equal(new Size(300, 400), content.Available);
        }

        /// <summary>
        /// Records the size offered in the last measure and always asks for 10 by 10.
        /// </summary>
        internal class MeasuredElement : FrameworkElement
        {
            public Size Available;
            protected override Size MeasureOverride(Size availableSize) { Available = availableSize; return new Size(10, 10); }
        }

        public enum Shade { Light, Dark }

        /// <summary>
        /// Each property feeds one editor case: a nullable enum, a bounded and formatted double, an
        /// unsigned count, plain text, a Uri, an image, a palette and a list that starts as x and
        /// y.
        /// </summary>
        public class Sample
        {
            public Shade Tone { get; set; }
            public Shade? MaybeTone { get; set; }
            [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "N1")]
            [MinimumValue(-5), MaximumValue(5)]
            public double Level { get; set; }
            public uint Count { get; set; }
            public string Name { get; set; }
            public Uri Link { get; set; }
            public ImageSource Picture { get; set; }
            public ColorPalette Palette { get; set; }
            public List<string> Tags { get; set; } = new List<string> { "x", "y" };
        }

        /// <summary>
        /// Pairs an object with one of its properties by name; GetProperty gives null for an
        /// unknown name.
        /// </summary>
        internal static PropertyAttribute Prop(object o, string name) { return new PropertyAttribute(o, o.GetType().GetProperty(name)); }

        [Fact]
        public void EditorsSupportAttachEditAndDetach()
        {
            var sample = new Sample { Tone = Shade.Dark, Level = 2, Name = "n", Palette = ColorPalette.GetColorPalette(Office2007ColorTheme.Civic) };
            var changed = new List<string>();

            // A nullable enum gets a blank entry before the names, and a string property is not
            // supported.
            var enumEditor = (EnumEditor)new EnumEditor().Create();
            Assert.True(enumEditor.Supports(Prop(sample, "MaybeTone")));
            Assert.False(enumEditor.Supports(Prop(sample, "Name")));
            enumEditor.Attach(Prop(sample, "MaybeTone"));
            Assert.Equal(new object[] { " ", "Light", "Dark" }, enumEditor.Items);
            enumEditor.Detach(Prop(sample, "MaybeTone"));
            enumEditor.Attach(Prop(sample, "Tone"));
            Assert.Equal("Dark", enumEditor.SelectedItem);
            // Handlers are added after Attach, so loading values raises nothing and only later
            // edits reach the changed list.
            enumEditor.ValueChanged += (s, e) => changed.Add(e.PropertyName);
            enumEditor.SelectedItem = "Light";
            Assert.Equal(Shade.Light, sample.Tone);

            var numeric = new NumericEditor();
            // Bounds come from MinimumValue and MaximumValue and the format from DisplayFormat. A
            // uint property with no attributes gets minimum 0 and format F0.
            numeric.Attach(Prop(sample, "Level"));
            Assert.Equal((-5.0, 5.0, "N1", 2.0), (numeric.Minimum, numeric.Maximum, numeric.Format, numeric.Value));
            numeric.ValueChanged += (s, e) => changed.Add(e.PropertyName);
            numeric.Value = 4;
            Assert.Equal(4, sample.Level);
            var counter = new NumericEditor();
            counter.Attach(Prop(sample, "Count"));
            Assert.Equal((0.0, "F0"), (counter.Minimum, counter.Format));

            var text = new StringEditor();
            text.Attach(Prop(sample, "Name"));
            Assert.Equal("n", text.Text);
            text.ValueChanged += (s, e) => changed.Add(e.PropertyName);
            text.Text = "m";
            Assert.Equal("m", sample.Name);
            // After Detach, the edit to k raises no ValueChanged: the final list holds Name only
            // once.
            text.Detach(Prop(sample, "Name"));
            text.Text = "k";

            var uri = new UriEditor();
            uri.Attach(Prop(sample, "Link"));
            // The Uri and image editors parse text into the property: the address into a Uri, and
            // the file name into a BitmapImage whose UriSource keeps the text.
            uri.Text = "http://127.0.0.1/a";
            Assert.Equal(new Uri("http://127.0.0.1/a"), sample.Link);
            var image = new ImageSourceEditor();
            image.Attach(Prop(sample, "Picture"));
            image.Text = "pic.png";
            Assert.Equal("pic.png", ((BitmapImage)sample.Picture).UriSource.OriginalString);

            var palettes = new ColorPaletteEditor();
            palettes.Attach(Prop(sample, "Palette"));
            // The palette list has 23 entries with Standard first, and the attached Civic palette
            // is preselected.
            Assert.Equal(23, palettes.Items.Count);
            Assert.Equal("Civic", ((ColorPalette)palettes.SelectedItem).ThemeName);
            palettes.SelectedItem = palettes.Items[0];
            Assert.Equal("Standard", sample.Palette.ThemeName);

            var collection = new CollectionEditor(new C1PropertyGrid());
            Assert.True(collection.Supports(Prop(sample, "Tags")));
            collection.Attach(Prop(sample, "Tags"));
            collection.ValueChanged += (s, e) => changed.Add(e.PropertyName);
            // List edits go through the inner CollectionEditorControl and reach the property only
            // when CommitChanges returns true.
            var inner = (CollectionEditorControl)collection.Editor;
            inner.Items.Add("z");
            Assert.True(inner.CommitChanges());
            Assert.Equal(new[] { "x", "y", "z" }, sample.Tags);

            // Names arrive in edit order. The Uri, image and palette editors had no handlers, so
            // they add nothing.
            Assert.Equal(new[] { "Tone", "Level", "Name", "Tags" }, changed);
        }

        [Fact]
        public void CreatingTheControlsWritesTheLicenceNotice()
        {
            var output = new StringWriter();
            var saved = Console.Out;
            // Console output is redirected while the three controls are built, and restored in
            // finally even if a constructor throws.
            Console.SetOut(output);
            try
            {
                new C1Accordion();
                new C1Reflector();
                new C1CoverFlowItem();
            }
            finally { Console.SetOut(saved); }

            // Each constructor is expected to write a line naming its type's full name; the
            // accordion's line also says no licence.
            var lines = output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
            Assert.Contains(lines, l => l.Contains(typeof(C1Accordion).FullName) && l.Contains("no licence"));
            Assert.Contains(lines, l => l.Contains(typeof(C1Reflector).FullName));
            Assert.Contains(lines, l => l.Contains(typeof(C1CoverFlowItem).FullName));
        }
    }

    static class Fluent
    {
        /// <summary>
        /// Runs action on value and returns the same value, so a side step can sit inside an
        /// expression, as when the indicator is detached while being added to the pad.
        /// </summary>
        public static T Let<T>(this T value, Action<T> action) { action(value); return value; }
    }
}
