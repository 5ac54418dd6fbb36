/*
 * Shows a read-only summary row inside a C1 DataGrid, with one aggregate per column, colored by
 * its sign. Callers fill Summaries with an IComputeGroup for each column. Only those columns get a
 * cell. BindCellContent sends bound columns to a single TextBlock and template columns to a
 * StackPanel of TextBlocks. The compute classes read each data item's bound property by
 * reflection, skip group and summary rows, and total the values, while DisplayHeading returns
 * fixed text. Values are recomputed on parent collection changes when UpdateWhenFilters is set, or
 * on demand through UpdateSummaryContent and UpdateSummaryMTM.
 */
#region using directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using C1.Silverlight.DataGrid;
using System.Collections.Specialized;
using System.Reflection;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Automation.Peers;

#endregion using directives

namespace IxtaVel.Common
{
    /// <summary>
    /// Row subclass that supplies its own presenter, styles and cell contents; the styles and
    /// brushes are static and shared by every instance.
    /// </summary>
    public class DataGridSummaryRow : DataGridRow
    {
        /// <summary>
        /// Read from the application resources and used only to build the zero-value brush.
        /// </summary>
        private static Color _clrNoChange;
        /// <summary>
        /// Foregrounds chosen by the sign of a computed value: negative, positive and zero; shared
        /// by all summary rows and only assigned in the static constructor.
        /// </summary>
        private static Brush _brNegative;
        private static Brush _brPositive;
        private static Brush _brNoChange;


        /// <summary>
        /// Initializes the <see cref="T:DataGridSummaryRow"/> class.
        /// </summary>
        static DataGridSummaryRow()
        {
            // The "GrayColor" resource must exist in Application.Current.Resources before this
            // class is first touched; otherwise the unboxing cast throws and the type initializer
            // fails, leaving the class unusable for the rest of the run.
            _clrNoChange = (Color)System.Windows.Application.Current.Resources["GrayColor"];
            _brNegative = new SolidColorBrush(Color.FromArgb(255, 255, 18, 18));
            _brPositive = new SolidColorBrush(Color.FromArgb(255, 139, 224, 56));
            _brNoChange = new SolidColorBrush(_clrNoChange);

            CellStyle = RowStyle = null;


            // Cell style for DataGridCellPresenter: hit testing is off so summary cells take no
            // mouse input, and the Editing, Current and Normal states are left empty so selection
            // and editing show nothing; content is drawn over the cell's own background and
            // border.
            CellStyle = (Style)XamlReader.Load(@"<Style xmlns=""http://schemas.microsoft.com/winfx/2006/xaml/presentation""
                                 xmlns:x=""http://schemas.microsoft.com/winfx/2006/xaml"" 
                                 xmlns:vsm=""clr-namespace:System.Windows;assembly=System.Windows""
                                 xmlns:c1=""http://schemas.componentone.com/winfx/2006/xaml""
                                 x:Key=""ReadOnlyCell"" TargetType=""c1:DataGridCellPresenter"">
                                <Setter Property=""IsHitTestVisible"" Value=""False""/>
                                <Setter Property=""Template"">
                                    <Setter.Value>
                                        <ControlTemplate TargetType=""c1:DataGridCellPresenter"">
                                            <Grid>
                                                <vsm:VisualStateManager.VisualStateGroups>
                                                    <vsm:VisualStateGroup x:Name=""SelectionStates"">
                                                        <vsm:VisualState x:Name=""Editing"">
                                                        </vsm:VisualState>
                                                        <vsm:VisualState x:Name=""Current"">
                                                        </vsm:VisualState>
                                                        <vsm:VisualState x:Name=""Normal"">
                                                        </vsm:VisualState>
                                                    </vsm:VisualStateGroup>
                                                </vsm:VisualStateManager.VisualStateGroups>
                                                <Grid.ColumnDefinitions>
                                                    <ColumnDefinition Width=""*"" />
                                                    <ColumnDefinition Width=""Auto"" />
                                                </Grid.ColumnDefinitions>
                                                <Grid Margin=""{TemplateBinding Padding}"">
                                                    <Border Background=""Black"" Opacity=""0"" />
                                                    <Border Background=""{TemplateBinding Background}"" BorderBrush=""{TemplateBinding BorderBrush}"" 
															      BorderThickness=""{TemplateBinding BorderThickness}"" CornerRadius=""{TemplateBinding CornerRadius}""/>
                                                    <ContentPresenter 
                                                    Margin=""{TemplateBinding BorderThickness}""
                                                    HorizontalAlignment=""{TemplateBinding HorizontalContentAlignment}"" 
                                                    VerticalAlignment=""{TemplateBinding VerticalContentAlignment}"" 
                                                    Content=""{TemplateBinding Content}"" />
                                                </Grid>
                                            </Grid>
                                        </ControlTemplate>
                                    </Setter.Value>
                                </Setter>
                            </Style>");

            // Row style for the DataGridSelectableRowPresenter made in CreateRowPresenter; it sets
            // Background from the "Best_Five_TopHdr" resource and layers background, selection,
            // mouse-over and validation borders under the cells panel, with a one-pixel horizontal
            // grid line in the second grid row.
            RowStyle = (Style)XamlReader.Load(@"<Style xmlns=""http://schemas.microsoft.com/winfx/2006/xaml/presentation""
                                 xmlns:x=""http://schemas.microsoft.com/winfx/2006/xaml"" 
                                 xmlns:vsm=""clr-namespace:System.Windows;assembly=System.Windows""
                                 xmlns:c1=""http://schemas.componentone.com/winfx/2006/xaml""
                                 TargetType=""c1:DataGridSelectableRowPresenter"">
        <Setter Property=""Background"" Value=""{StaticResource Best_Five_TopHdr}"" />
        <Setter Property=""Template"">
            <Setter.Value>
                <ControlTemplate TargetType=""c1:DataGridSelectableRowPresenter"" >
                    <Grid x:Name=""Root"" Margin=""{TemplateBinding CellsAreaMargin}"">
                        <VisualStateManager.VisualStateGroups>
                            <VisualStateGroup x:Name=""CommonStates"">
                                <VisualState x:Name=""Normal""/>
                                <VisualState x:Name=""Disabled""/>
                                <VisualState x:Name=""MouseOver"">
                                    <Storyboard>
                                        <ObjectAnimationUsingKeyFrames Storyboard.TargetName=""MouseOverElement"" Storyboard.TargetProperty=""(UIElement.Visibility)"" Duration=""0"">
                                            <DiscreteObjectKeyFrame KeyTime=""00:00:00"" Value=""Visible""/>
                                        </ObjectAnimationUsingKeyFrames>
                                    </Storyboard>
                                </VisualState>
                            </VisualStateGroup>
                            <VisualStateGroup x:Name=""SelectionStates"">
                                <VisualState x:Name=""Editing"">
                                    <Storyboard>
                                        <ObjectAnimationUsingKeyFrames Storyboard.TargetName=""SelectedElement"" Storyboard.TargetProperty=""(UIElement.Visibility)"" Duration=""0"">
                                            <DiscreteObjectKeyFrame KeyTime=""00:00:00"" Value=""Visible""/>
                                        </ObjectAnimationUsingKeyFrames>
                                    </Storyboard>
                                </VisualState>
                                <VisualState x:Name=""Selected"">
                                    <Storyboard>
                                        <ObjectAnimationUsingKeyFrames Storyboard.TargetName=""SelectedElement"" Storyboard.TargetProperty=""(UIElement.Visibility)"" Duration=""0"">
                                            <DiscreteObjectKeyFrame KeyTime=""00:00:00"" Value=""Visible""/>
                                        </ObjectAnimationUsingKeyFrames>
                                    </Storyboard>
                                </VisualState>
                                <VisualState x:Name=""Unselected""/>
                            </VisualStateGroup>
                            <VisualStateGroup x:Name=""ValidationStates"">
                                <VisualState x:Name=""Valid""/>
                                <VisualState x:Name=""InvalidUnfocused"">
                                    <Storyboard>
                                        <ObjectAnimationUsingKeyFrames Storyboard.TargetName=""Validation"" Storyboard.TargetProperty=""(UIElement.Opacity)"" Duration=""0"">
                                            <DiscreteObjectKeyFrame KeyTime=""00:00:00"" Value=""1""/>
                                        </ObjectAnimationUsingKeyFrames>
                                    </Storyboard>
                                </VisualState>
                                <VisualState x:Name=""InvalidFocused"" >
                                </VisualState>
                            </VisualStateGroup>
                        </VisualStateManager.VisualStateGroups>
                        <Grid.RowDefinitions>
                            <RowDefinition Height=""*"" />
                            <RowDefinition Height=""Auto"" />
                        </Grid.RowDefinitions>
						<c1:C1BrushBuilder x:Name=""SelectableBackgroundBrush"" Input=""{TemplateBinding BackgroundBrush}"" DesignBrush=""#FFD6E2ED"" DesignColor=""#FFC5D2DE""/>
                        <c1:C1BrushBuilder x:Name=""SelectedBackground"" Input=""{TemplateBinding SelectedBackground}"" DesignBrush=""#CC8DD6E8"" DesignColor=""#FF83CCDE""/>
                        <c1:C1BrushBuilder x:Name=""MouseOverBorderBrush"" Input=""{TemplateBinding MouseOverBrush}"" DesignBrush=""#B2A1D4E1"" DesignColor=""#FF83CCDE""/>
                        <Border x:Name=""Background"" Background=""{Binding ElementName=SelectableBackgroundBrush, Path=Output}"" BorderBrush=""{TemplateBinding BorderBrush}"" BorderThickness=""{TemplateBinding BorderThickness}"" />
                        <Border x:Name=""UserBackground"" Background=""{TemplateBinding Background}"" />
                        <Border x:Name=""Validation"" Background=""#2BFF0000"" Opacity=""0"" />
                        <Border x:Name=""SelectedElement"" Background=""{TemplateBinding SelectedBackground}"" BorderThickness=""{TemplateBinding BorderThickness}"" Visibility=""Collapsed"" />
                        <Border x:Name=""MouseOverElement"" Background=""{Binding ElementName=MouseOverBorderBrush, Path=Output}"" BorderThickness=""{TemplateBinding BorderThickness}"" Visibility=""Collapsed"" />
                        <c1:DataGridCellsPanel x:Name=""Cells""/>
                        <Rectangle x:Name=""HorizontalGridLine"" Grid.Row=""1"" Height=""1"" Fill=""{TemplateBinding HorizontalGridLineBrush}"" Visibility=""{TemplateBinding HorizontalGridLineVisibility}""/>
                    </Grid>
                </ControlTemplate>
            </Setter.Value>
        </Setter>
    </Style>");
        }


        /// <summary>
        /// Parsed once in the static constructor and handed to each instance's inherited CellStyle
        /// and RowStyle in OnLoaded.
        /// </summary>
        private static Style CellStyle;
        private static Style RowStyle;

        /// <summary>
        /// Maps each grid column to the object that computes its summary; a column with no entry
        /// gets no cell in this row (see HasCellPresenter), and keys must be the same column
        /// instances the grid holds.
        /// </summary>
        public Dictionary<DataGridColumn, IComputeGroup> Summaries { get; private set; }
        /// <summary>
        /// When true, every change to the parent row collection, such as a filter being applied,
        /// runs UpdateSummaryContent.
        /// </summary>
        public Boolean UpdateWhenFilters { get; set; }

        public DataGridSummaryRow()
        {
            // Starts empty, so the row shows no cells until the owner adds entries.
            this.Summaries = new Dictionary<DataGridColumn, IComputeGroup>();
        }

        /// <summary>
        /// Raises the Loaded event.
        /// </summary>
        protected override void OnLoaded()
        {
            // Matches the grid's group row height, turns off editing and the frozen-column
            // separator, then swaps in the shared styles through the base properties.
            base.OnLoaded();
            this.IsEditable = false;
            this.Height = this.DataGrid.GroupRowHeight;

            base.ShowVerticalFreezingSeparator = false;
            base.CellStyle = DataGridSummaryRow.CellStyle;
            base.RowStyle = DataGridSummaryRow.RowStyle;

            // Summaries are recomputed from this handler only when UpdateWhenFilters is set.
            ParentCollection.CollectionChanged += new NotifyCollectionChangedEventHandler(ParentCollection_CollectionChanged);
        }

        private void ParentCollection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (UpdateWhenFilters)
            {
                // Exceptions from recomputation are swallowed, so a failing summary does not
                // escape into the collection-change notification.
                try
                {
                    UpdateSummaryContent();
                }
                catch (Exception)
                {
                }

            }
        }

        protected override object GetRowPresenterRecyclingKey()
        {
            // Presenters are recycled under this key, so a presenter carrying the summary styles
            // is reused only by other summary rows and not handed to ordinary rows.
            return typeof(DataGridSummaryRow);
        }

        protected override DataGridRowPresenter CreateRowPresenter()
        {
            // The presenter type that RowStyle targets.
            return new DataGridSelectableRowPresenter();
        }

        protected override bool HasCellPresenter(DataGridColumn column)
        {
            // A cell is made only for a column that has an entry in Summaries and is a bound or
            // template column; every other column stays blank in this row.
            if (Summaries.ContainsKey(column) && (column is DataGridBoundColumn || column is DataGridTemplateColumn))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Template columns get a StackPanel and others a TextBlock, so each kind reuses under its
        /// own key; BindCellContent casts by column type, and a reused element always matches that
        /// cast.
        /// </summary>
        protected override object GetCellContentRecyclingKey(DataGridColumn column)
        {
            return column is DataGridTemplateColumn ? typeof(StackPanel) : typeof(TextBlock);
        }

        protected override FrameworkElement CreateCellContent(DataGridColumn column)
        {
            // Template columns get a vertical StackPanel holding two empty TextBlocks, which
            // SetComputedValue fills by index; other columns get a single TextBlock.
            if (column is  DataGridTemplateColumn)
            {
                StackPanel _TxtContainer = new StackPanel() { Orientation = System.Windows.Controls.Orientation.Vertical }; ;
                _TxtContainer.Children.Add(new TextBlock());
                _TxtContainer.Children.Add(new TextBlock());
                return _TxtContainer;
            }
            else
            {
                return new TextBlock();
            }
        }

        protected override void BindCellContent(FrameworkElement cellContent, DataGridColumn column)
        {
            // These casts match the element CreateCellContent and the recycling key give for the
            // same column kind.
            if (column is DataGridTemplateColumn)
            {
                StackPanel txtProfit = (StackPanel)cellContent;
                SetComputedValue(column, txtProfit);
            }
            else
            {
                TextBlock txtProfit = (TextBlock)cellContent;
                // Only bound columns copy the column's alignment onto the text.
                txtProfit.HorizontalAlignment = column.HorizontalAlignment;
                txtProfit.VerticalAlignment = column.VerticalAlignment;
                SetComputedValue(column, txtProfit);
            }
        }

        /// <summary>
        /// Computes the column's summary over ParentCollection, colors the text by sign unless the
        /// summary is a DisplayHeading, and formats Double or Decimal results with the column's
        /// Format and culture.
        /// </summary>
        private void SetComputedValue(DataGridColumn column, TextBlock txt)
        {
            DataGridBoundColumn bColumn = column as DataGridBoundColumn;
            // May switch the column to "N" before the value is formatted below, so the listed
            // columns show group separators.
            SetNumberFormat(bColumn);

            // A ConverterCulture on the column's binding keeps the summary formatted like the
            // column's cells; otherwise the current culture is used.
            System.Globalization.CultureInfo culture = (bColumn.Binding != null && bColumn.Binding.ConverterCulture != null) ?
                bColumn.Binding.ConverterCulture : System.Globalization.CultureInfo.CurrentCulture;

            object value = Summaries[column].Compute(this.ParentCollection, bColumn);

            if (!(this.Summaries[column] is DisplayHeading))
            {
                // Convert.ToInt64 rounds to the nearest whole number, so the sign test sees the
                // rounded value: -0.4 becomes 0 and gets the no-change brush, while -0.6 becomes
                // -1 and gets the negative brush.
                if (Convert.ToInt64(value) < 0)
                {
                    txt.Foreground = _brNegative;
                }

                else if (Convert.ToInt64(value) > 0)
                {
                    txt.Foreground = _brPositive;
                }
                else if (Convert.ToInt64(value) == 0)
                {
                    txt.Foreground = _brNoChange;
                }

            }

            String StrVal = String.Empty;

            // Example: a Decimal 1234.5 with Format "N" under an en-US culture becomes "1,234.50";
            // other results, such as a heading string, use plain ToString.
            if (value is Double && bColumn != null)
                StrVal = ((Double)value).ToString(bColumn.Format, culture.NumberFormat);
            else if (value is Decimal && bColumn != null)
                StrVal = ((Decimal)value).ToString(bColumn.Format, culture.NumberFormat);
            else
                StrVal = value.ToString();
            txt.Text = StrVal;
        }

        /// <summary>
        /// For each TextBlock in a fresh copy of the column's CellTemplate, computes a value with
        /// that TextBlock passed in, so the summary can read its binding. The value goes, with two
        /// decimals, into the panel element at the same index.
        /// </summary>
        private void SetComputedValue(DataGridColumn column, StackPanel stckPanel)
        {

            try
            {
                DataGridTemplateColumn templateColumn = column as DataGridTemplateColumn;
                // Visuals of the panel from CommonMethods.GetVisuals, indexed in step with the
                // template's TextBlocks.
                DependencyObject[] arrChildren = CommonMethods.GetVisuals(stckPanel).ToArray();
                // LoadContent builds a new copy of the template on every call; its TextBlocks are
                // only read for their names and bindings and are never displayed.
                TextBlock[] VisualTxt = CommonMethods.GetVisuals(templateColumn.CellTemplate.LoadContent()).OfType<TextBlock>().ToArray();
                for (int dTemp = 0; dTemp < VisualTxt.Count(); dTemp++)
                {
                    TextBlock txtTemp = VisualTxt[dTemp];
                    object value = Summaries[column].Compute(this.ParentCollection, templateColumn, txtTemp);
                    for (int i = 0; i < arrChildren.Count(); i++)
                    {
                        if (!(this.Summaries[column] is DisplayHeading))
                        {
                            // The target is picked by the outer index dTemp, so every pass of this
                            // inner loop writes the same element.
                            TextBlock txt = (TextBlock)arrChildren[dTemp];

                            // The template TextBlock named "perUnrealized" gets a percent sign:
                            // 3.14159 becomes "3.14%", while others show "3.14".
                            if (txtTemp.Name != "perUnrealized")
                            {
                                txt.Text = string.Format("{0:0.00}", value);
                            }
                            else
                            {
                                txt.Text = string.Format("{0}%", String.Format("{0:0.00}", value));
                            }

                            // Same rounding rule as the single-TextBlock overload: the sign test
                            // sees the value rounded to a whole number.
                            if (Convert.ToInt64(value) < 0)
                            {
                                txt.Foreground = _brNegative;
                            }

                            else if (Convert.ToInt64(value) > 0)
                            {
                                txt.Foreground = _brPositive;
                            }
                            else if (Convert.ToInt64(value) == 0)
                            {
                                txt.Foreground = _brNoChange;
                            }

                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged, not thrown; any TextBlocks not yet written keep their
                // earlier text.
                LogManager.WriteErrorLog("DataGridSummaryRow.cs", "SetComputedValue", ex);
            }

        }

        /// <summary>
        /// Sets the standard "N" numeric format when the column's Name is one of the listed names;
        /// the change stays on the grid's column object afterward, and columns with other names
        /// keep their Format.
        /// </summary>
        private void SetNumberFormat(DataGridBoundColumn column)
        {
            switch (column.Name)
            {
                case "DPValue":
                case "ValuewithPOOL":
                case "RecvValue":
                case "TodayValue":
                case "TotalValue":
                case "DPSecurityCollateral":
                case "POOLSecurityCollateral":
                case "SARSecurityCollateral":
                case "TotalSecurityCollateral":
                case "MarketValueDPPoolSAR":
                case "DPPledgedCollateral":
                case "POOLPledgedCollateral":
                    column.Format = "N";
                    break;
            }
        }

        /// <summary>
        /// Recomputes each summary whose cell is realized. It skips a column when the row has no
        /// presenter, the column's Index is negative or the column has no cell. Only TextBlock
        /// contents are refreshed, so template-column StackPanels fail the cast and keep their
        /// values.
        /// </summary>
        public void UpdateSummaryContent()
        {
            foreach (DataGridColumn _Col in Summaries.Keys)
            {
                if (this.Presenter != null && _Col.Index >= 0)
                {
                    DataGridCellPresenter _dgcTxtVal = this.Presenter[_Col];
                    if (_dgcTxtVal == null)
                    {
                        continue;
                    }
                    TextBlock txtGrpValue = _dgcTxtVal.Content as TextBlock;
                    if (txtGrpValue != null)
                    {
                        SetComputedValue(_Col, txtGrpValue);
                    }
                }
            }
        }

        /// <summary>
        /// This fn used to update the MTM only
        /// We should call this function after updating the MTM value for the Indicator
        /// </summary>
        /// <param name="ColMTM"></param>
        public void UpdateSummaryMTM(DataGridColumn ColMTM, double dblMTMDiff)
        {
            // Adjusts the shown total by a difference instead of summing all rows again. Example:
            // text "10.50" with dblMTMDiff -12 becomes "-1.50" in the negative brush; empty text
            // starts from zero.
            if (this.Presenter == null)
                return;

            DataGridCellPresenter _dgcTxtVal = this.Presenter[ColMTM];
            if (_dgcTxtVal == null)
            {
                return;
            }

            TextBlock txtGrpValue = _dgcTxtVal.Content as TextBlock;
            if (txtGrpValue != null)
            {
                String StrVal = txtGrpValue.Text;
                double dblVal = 0;
                if (StrVal != "")
                    dblVal = Convert.ToDouble(StrVal) + dblMTMDiff;
                else
                    dblVal = dblMTMDiff;
                txtGrpValue.Text = dblVal.ToString("0.00");

                // Unlike SetComputedValue, the sign test here uses the unrounded double, so -0.4
                // gets the negative brush.
                if (dblVal < 0)
                {
                    txtGrpValue.Foreground = _brNegative;
                }

                else if (dblVal > 0)
                {
                    txtGrpValue.Foreground = _brPositive;
                }
                else if (dblVal == 0)
                {
                    txtGrpValue.Foreground = _brNoChange;
                }
            }
        }
    }

    /// <summary>
    /// Coompute the Values for PortfolioPerfomance
    /// </summary>
    public class ComputeValue : IComputeGroup
    {
        #region IComputeGroup Members

        /// <summary>
        /// Totals the property named by the column's binding path over the data rows as a decimal,
        /// leaving out group rows and summary rows; returns int 0 when rows is null.
        /// </summary>
        public object Compute(DataGridRowCollection rows, DataGridColumn col)
        {
            if (rows == null)
            {
                return 0;
            }

            // Decimal keeps totals of text values exact: "0.1" plus "0.2" gives 0.3.
            decimal result = 0;
            DataGridBoundColumn column = col as DataGridBoundColumn;
            foreach (DataGridRow row in rows.AsEnumerable(row => !(row is DataGridGroupRow || row is DataGridSummaryRow)))
            {
                try
                {
                    // Looked up on each item's runtime type, so a row whose item lacks the
                    // property is skipped.
                    PropertyInfo pro = row.DataItem.GetType().GetProperty(column.Binding.Path.Path);
                    if (pro == null)
                    {
                        continue;
                    }

                    // A null property value or text that is not a number throws here and is caught
                    // below, so that row adds nothing to the total.
                    var strTemp = pro.GetValue(row.DataItem, null).ToString();
                    if (!string.IsNullOrEmpty(strTemp))
                        result += Convert.ToDecimal(strTemp);
                }
                catch (Exception)
                {
                }
            }

            return result;
        }

        /// <summary>
        /// This summary does not implement the template-column overload and returns null.
        /// </summary>
        public object Compute(DataGridRowCollection rows, DataGridColumn column, TextBlock txtVal)
        {
            return null;
        }

        #endregion
    }

    /// <summary>
    /// Coompute the Values for PortfolioPerfomance
    /// </summary>
    public class ComputeMutiValue : IComputeGroup
    {
        #region IComputeGroup Members

        /// <summary>
        /// This summary works only through the overload that receives a template TextBlock.
        /// </summary>
        public object Compute(DataGridRowCollection rows, DataGridColumn col)
        {
            return null;
        }

        /// <summary>
        /// Chooses what to total from the Text binding path of the template TextBlock passed in by
        /// SetComputedValue; with no Text binding the result is 0.
        /// </summary>
        public object Compute(DataGridRowCollection rows,DataGridColumn col, TextBlock txtVal)
        {
            if (rows == null)
            {
                // Returned as int 0 here, while every other path returns a double.
                return 0;
            }
            double vlaue = 0;
            BindingExpression binding = txtVal.GetBindingExpression(TextBlock.TextProperty);
            if (binding == null)
            {
                return vlaue;
            }
            string colName = binding.ParentBinding.Path.Path;
            // "PercentUnrealized" is a ratio of totals, not a sum of row percentages: investments
            // 200 and 300 with current values 220 and 330 give (550 - 500) / 500 × 100 = 10; with
            // zero total investment the result stays 0.
            if (colName == "PercentUnrealized")
            {
                double current = 0;
                double investment = 0;
                foreach (DataGridRow row in rows.AsEnumerable(row => !(row is DataGridGroupRow || row is DataGridSummaryRow)))
                {
                    try
                    {
                        PropertyInfo invest = row.DataItem.GetType().GetProperty("InvestmentCost");
                        PropertyInfo cur = row.DataItem.GetType().GetProperty("CurrentMarketValue");
                        if (invest == null && cur == null)
                        {
                            continue;
                        }
                        double invstn = Convert.ToDouble(invest.GetValue(row.DataItem, null));
                        double curm = Convert.ToDouble(cur.GetValue(row.DataItem, null));
                        current = current + curm;
                        investment += invstn;
                    }
                    catch (Exception ex)
                    {
                        // A row that throws is logged and left out of both totals.
                        LogManager.WriteErrorLog("DataGridSummaryRow.cs", "Compute MultiValue", ex);
                    }
                }

                if (investment != 0)
                    vlaue = ((current - investment) / investment) * 100;
            }
            else
            {
                // Any other path sums the named property as a double, skipping items that lack it;
                // rows with null or non-numeric values are logged and add nothing.
                foreach (DataGridRow row in rows.AsEnumerable(row => !(row is DataGridGroupRow || row is DataGridSummaryRow)))
                {
                    try
                    {
                        PropertyInfo pro = row.DataItem.GetType().GetProperty(colName);
                        if (pro == null)
                        {
                            continue;
                        }

                        var strTemp = pro.GetValue(row.DataItem, null).ToString();
                        if (!string.IsNullOrEmpty(strTemp))
                            vlaue += Convert.ToDouble(strTemp);
                    }
                    catch (Exception ex)
                    {
                        LogManager.WriteErrorLog("DataGridSummaryRow.cs", "Compute MultiValue", ex);
                    }
                }
            }

            return vlaue;
        }

        #endregion

    }

    /// <summary>
    /// Supplies a fixed label, HeaderTitle, in place of a computed value; SetComputedValue
    /// recognizes this type and does not recolor the text.
    /// </summary>
    public class DisplayHeading : IComputeGroup
    {
        #region IComputeGroup Members

        public string HeaderTitle { get; set; }

        public object Compute(DataGridRowCollection rows, DataGridColumn column)
        {
            return this.HeaderTitle;
        }

        public object Compute(DataGridRowCollection rows, DataGridColumn column, TextBlock txtVal)
        {
            // Headings are not computed through the template-column overload.
            return null;
        }

        #endregion
    }



    /// <summary>
    /// Coompute the Values for PortfolioPerfomance
    /// </summary>
    public class ComputeQuantity : IComputeGroup
    {
        #region IComputeGroup Members

        /// <summary>
        /// Works like ComputeValue but totals as double, and also returns int 0 when the collection
        /// has no rows.
        /// </summary>
        public object Compute(DataGridRowCollection rows, DataGridColumn col)
        {
            if (rows == null || rows.Count == 0)
            {
                return 0;
            }

            double result = 0;
            DataGridBoundColumn column = col as DataGridBoundColumn;
            foreach (DataGridRow row in rows.AsEnumerable(row => !(row is DataGridGroupRow || row is DataGridSummaryRow)))
            {
                try
                {
                    PropertyInfo pro = row.DataItem.GetType().GetProperty(column.Binding.Path.Path);
                    if (pro == null)
                    {
                        continue;
                    }

                    // A null value or non-numeric text throws here and is caught, so that row
                    // contributes nothing.
                    var strTemp = pro.GetValue(row.DataItem, null).ToString();
                    if (!string.IsNullOrEmpty(strTemp))
                        result += Convert.ToDouble(strTemp);
                }
                catch (Exception)
                {
                }
            }

            return result;
        }

        public object Compute(DataGridRowCollection rows,DataGridColumn column, TextBlock txtVal)
        {
            // Not used for template columns; returns null.
            return null; ;
        }

        #endregion

    }
}
