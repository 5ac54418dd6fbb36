/*
 * Checks edge cases and error paths of the controls and the property-grid editors: accordion and
 * expander state, hex colour filtering, the recent-colour list, annotation reading, write-back
 * through editors, the collection editor window and snapshot refresh. Each test builds its own
 * objects and keeps no state in the class. Container, Part, Click, Template, Prop, Button and the
 * style helpers come from the two static imports.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using C1.Silverlight.Extended.PropertyGrid;
using Xunit;
using static C1.Silverlight.Extended.Tests.JobTests;
using static C1.Silverlight.Extended.Tests.Ui;

namespace C1.Silverlight.Extended.Tests
{
    /// <summary>The rules, branches and error paths the jobs rest on.</summary>
    public class FaultTests
    {
        /// <summary>
        /// With AllowCollapseAll off, the first item opens by itself. A click on its button must
        /// neither collapse it nor uncheck the toggle. Removing that item must hand the open state
        /// to the next item and shrink the layout grid to one row.
        /// </summary>
        [Fact]
        public void Accordion_WithoutCollapseAll_KeepsAnItemOpenAndRelaysOut()
        {
            // Both later lookups of "ExpandButton" find their part through the template this style
            // supplies.
            var accordion = new C1Accordion { AllowCollapseAll = false, ItemStyle = ExpanderStyle() };
            accordion.Items.Add("A");
            accordion.Items.Add("B");
            // Layout runs first so that the item containers read on the next line exist.
            accordion.UpdateLayout();
            C1AccordionItem a = Container(accordion, 0), b = Container(accordion, 1);
            Assert.True(a.IsExpanded);

            Click(Part<ToggleButton>(a, "ExpandButton"));
            Assert.True(a.IsExpanded);
            Assert.True(Part<ToggleButton>(a, "ExpandButton").IsChecked);

            // The grid is taken from b's visual parent before the removal, so its rows can be
            // counted after b moves up.
            var grid = (System.Windows.Controls.Grid)VisualTreeHelper.GetParent(b);
            accordion.Items.RemoveAt(0);
            Assert.True(b.IsExpanded);
            Assert.Equal("B", accordion.ExpandedItem);
            Assert.Equal(0, System.Windows.Controls.Grid.GetRow(b));
            Assert.Single(grid.RowDefinitions);
        }

        /// <summary>
        /// The open-item rule also applies to items added after Clear, not only to the first set: C
        /// becomes the expanded item.
        /// </summary>
        [Fact]
        public void Accordion_WithoutCollapseAll_OpensANewItemAfterClear()
        {
            var accordion = new C1Accordion { AllowCollapseAll = false };
            accordion.Items.Add("A");
            accordion.Items.Add("B");
            accordion.Items.Clear();
            accordion.Items.Add("C");
            accordion.Items.Add("D");
            Assert.True(Container(accordion, 0).IsExpanded);
            Assert.Equal("C", accordion.ExpandedItem);
        }

        [Fact]
        public void Expander_RejectsTemplateWithoutButtonAndIgnoresClicksWhenNotExpandable()
        {
            // A template holding only a Grid has no ExpandButton, so ApplyTemplate throws. Calling
            // OnApplyTemplate with no template at all must not throw.
            Assert.Throws<InvalidOperationException>(() => new C1Expander { Template = Template(() => new Grid()) }.ApplyTemplate());
            new C1Expander().OnApplyTemplate();

            // The template comes from the first setter of the shared expander style, so the button
            // part exists. With IsExpandable false, a click leaves the expander collapsed.
            var expander = new C1Expander { IsExpandable = false, Template = ExpanderStyle().Setters.OfType<Setter>().First().Value as ControlTemplate };
            expander.ApplyTemplate();
            Click(Part<ToggleButton>(expander, "ExpandButton"));
            Assert.False(expander.IsExpanded);
        }

        [Fact]
        public void HexColorBox_FiltersTypedTextAndReformatsOnLostFocus()
        {
            var box = new C1HexColorBox { ShowSharpPrefix = true, Color = Colors.Red };
            box.OnApplyTemplate();
            box.Focus();

            // Letters outside hex and the inner '#' are dropped, and the prefix is added back:
            // "12zz#34" becomes "#1234". Four digits give no colour, so Color stays Red.
            box.Text = "12zz#34";
            Assert.Equal("#1234", box.Text);
            Assert.Equal(Colors.Red, box.Color);

            // Input past eight digits is cut to eight and upper-cased. The digits are read as ARGB
            // pairs 0A, 0B, 0C, 0D.
            box.Text = "#0a0b0c0d0e";
            Assert.Equal("#0A0B0C0D", box.Text);
            Assert.Equal(Color.FromArgb(0x0A, 0x0B, 0x0C, 0x0D), box.Color);

            // "#12" is not a colour. Once focus moves to another box, the text is rebuilt from the
            // last good Color.
            box.Text = "#12";
            new TextBox().Focus();
            Assert.Equal("#0A0B0C0D", box.Text);

            // Five digits, non-hex letters and null all give the default Color.
            Assert.Equal(new Color(), WebColor.ToColor("#12345"));
            Assert.Equal(new Color(), WebColor.ToColor("GG0000"));
            Assert.Equal(new Color(), WebColor.ToColor(null));
        }

        /// <summary>
        /// The recent row holds ten colours, newest last. Ten clicks fill it with standard 0–9.
        /// Clicking Office 0 pushes out standard 0. Clicking standard 2 again moves it to the end
        /// instead of adding a duplicate, which leaves 1, 3–9, Office 0, 2.
        /// </summary>
        [Fact]
        public void ColorPicker_KeepsTenRecentColorsMostRecentLastAndNeedsItsParts()
        {
            var part = ColorPickerPart();
            var standard = ColorPalette.GetColorPalette(Office2007ColorTheme.Standard);
            for (int i = 0; i < 10; i++)
                Click(Button(part, i, 6));
            Click(Button(part, 0, 0));
            Click(Button(part, 2, 6));

            var recent = Enumerable.Range(0, 10).Select(x => Button(part, x, 7).Color).ToList();
            Assert.Equal(Enumerable.Range(1, 9).Where(i => i != 2).Select(i => standard[i].Color), recent.Take(8));
            Assert.Equal(new[] { ColorPalette.GetColorPalette(Office2007ColorTheme.Office)[0].Color, standard[2].Color }, recent.Skip(8));

            // A template that has only the StandardColors part still throws, so the other parts
            // are required too.
            Assert.Throws<InvalidOperationException>(() => new C1BasicColorPickerPart { Template = Template(() => new Grid().Named("StandardColors")) }.ApplyTemplate());
        }

        /// <summary>
        /// Sample type whose attributes and nested instance drive the property-attribute tests.
        /// </summary>
        public class Annotated
        {
            /// <summary>
            /// Two Browsable attributes with opposite values are present. The test expects false,
            /// so the value that counts is the unqualified one, not the System.ComponentModel one.
            /// </summary>
            [Display(Name = "Shown", Order = 4, Description = "about")]
            [DefaultValue(3)]
            [Browsable(false)]
            [System.ComponentModel.Browsable(true)]
            [Category("Look")]
            [ReadOnly(true)]
            public int Value { get; set; }

            /// <summary>
            /// Gives the dotted member names and the binding path a nested object to reach.
            /// </summary>
            public Annotated Inner { get; set; }

            /// <summary>
            /// The test expects the numeric editor to use "F2" for this decimal rather than the "Q"
            /// given here.
            /// </summary>
            [DisplayFormat(DataFormatString = "Q")]
            public decimal Odd { get; set; }

            /// <summary>
            /// Edits shown for Label are written to Inner.Label, as the binding test checks.
            /// </summary>
            [PropertyBinding("Inner.Label")]
            public string Label { get; set; }
        }

        [Fact]
        public void PropertyAttribute_ReadsAnnotationsAndDottedNames()
        {
            var o = new Annotated { Value = 7, Inner = new Annotated { Value = 9 } };
            var p = Prop(o, "Value");
            // One tuple compares all seven values read from the attributes.
            Assert.Equal(("Shown", 4, "about", (object)3, false, "Look", true), (p.DisplayName, p.DisplayIndex, p.Description, p.DefaultValue, p.Browsable, p.Category, p.ReadOnly));

            var numeric = new NumericEditor();
            // Value is marked ReadOnly, so setting the editor to 1 must leave the object at 7.
            numeric.Attach(p);
            numeric.Value = 1;
            Assert.Equal(7, o.Value);

            // The dotted name is resolved through Inner to its int Value, and the editor shows the
            // nested 9. A first segment that does not exist gives a null PropertyInfo, not an
            // exception.
            var dotted = new PropertyAttribute { SelectedObject = o, MemberName = "Inner.Value" };
            Assert.Equal(typeof(int), dotted.PropertyInfo.PropertyType);
            var text = new StringEditor();
            text.Attach(dotted);
            Assert.Equal("9", text.Text);
            Assert.Null(new PropertyAttribute { SelectedObject = o, MemberName = "Missing.Value" }.PropertyInfo);

            var odd = new NumericEditor();
            odd.Attach(Prop(o, "Odd"));
            Assert.Equal("F2", odd.Format);
        }

        [Fact]
        public void PropertyBinding_EditorWritesTypedTextToTheBoundPath()
        {
            var o = new Annotated { Inner = new Annotated { Label = "in" } };
            var text = new StringEditor();
            text.Attach(Prop(o, "Label"));
            Assert.Equal("in", text.Text);
            text.Text = "typed";
            Assert.Equal("typed", o.Inner.Label);
        }

        /// <summary>
        /// The blank " " entry stands for no value, and choosing it sets the nullable enum to null.
        /// </summary>
        [Fact]
        public void EnumEditor_BlankEntryClearsNullable()
        {
            var sample = new Sample { MaybeTone = Shade.Dark };
            var editor = new EnumEditor();
            editor.Attach(Prop(sample, "MaybeTone"));
            editor.SelectedItem = " ";
            Assert.Null(sample.MaybeTone);
        }

        /// <summary>
        /// Create copies CanUserAddItems. ButtonStyle and WindowStyle reach the template button and
        /// the window. A ValueChanging handler can veto a commit. Opening reloads the items from
        /// the property, and closing then reopening reuses the same window.
        /// </summary>
        [Fact]
        public void CollectionEditor_OpensOneWindowCancelsOnRequestAndHidesOnClose()
        {
            var sample = new Sample();
            var editor = new CollectionEditor(new C1PropertyGrid()) { CanUserAddItems = false };
            Assert.False(((CollectionEditor)editor.Create()).CanUserAddItems);
            editor.Template = Template(() => new Button().Named("OpenButton"));
            editor.ApplyTemplate();
            var buttonStyle = new Style(typeof(Button));
            editor.ButtonStyle = buttonStyle;
            Assert.Same(buttonStyle, Part<Button>(editor, "OpenButton").Style);
            var windowStyle = new Style(typeof(C1Window));
            editor.WindowStyle = windowStyle;
            editor.Attach(Prop(sample, "Tags"));
            var inner = (CollectionEditorControl)editor.Editor;
            int opened = 0, changed = 0;
            editor.WindowOpened += (s, e) => opened++;
            editor.ValueChanged += (s, e) => changed++;
            // The veto fires once the list would grow past two items.
            editor.ValueChanging += (s, e) => e.Cancel = e.NewList.Count > 2;

            // Adding a third item makes the commit return false: Tags keeps x and y, and
            // ValueChanged never fires.
            inner.Items.Add("z");
            Assert.False(inner.CommitChanges());
            Assert.Equal(new[] { "x", "y" }, sample.Tags);
            Assert.Equal(0, changed);

            Click(Part<Button>(editor, "OpenButton"));
            // The uncommitted "z" is gone because opening reloads the items from Tags.
            Assert.Equal(new object[] { "x", "y" }, inner.Items);
            var window = (C1Window)inner.Parent;
            Assert.True(window.IsModal && window.IsOpen);
            Assert.Equal("Collection Editor: Tags", window.Header);
            Assert.Same(windowStyle, window.Style);
            Assert.Equal(1, opened);

            window.Close();
            Assert.False(window.IsOpen);
            Click(Part<Button>(editor, "OpenButton"));
            Assert.Same(window, inner.Parent);
            Assert.True(window.IsOpen);
        }

        /// <summary>
        /// Rendering refreshes the brush only after the element's layout changes. With AutoUpdate
        /// off, rendering stops refreshing it, and only Update makes a new image.
        /// </summary>
        [Fact]
        public void VisualImageSource_RefreshesOnlyWhenDirtyAndStopsWithoutAutoUpdate()
        {
            var element = new Border();
            var brush = new ImageBrush();
            var source = new C1VisualImageSource { Element = element };
            C1VisualImageSource.SetSource(brush, source);
            CompositionTarget.RaiseRendering();
            var first = brush.ImageSource;
            // A second frame with no layout change must keep the same image.
            CompositionTarget.RaiseRendering();
            Assert.Same(first, brush.ImageSource);

            element.UpdateLayout();
            CompositionTarget.RaiseRendering();
            Assert.NotSame(first, brush.ImageSource);

            source.AutoUpdate = false;
            var second = brush.ImageSource;
            element.UpdateLayout();
            CompositionTarget.RaiseRendering();
            Assert.Same(second, brush.ImageSource);
            source.Update();
            Assert.NotSame(second, brush.ImageSource);
        }
    }
}
