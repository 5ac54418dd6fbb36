using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace C1.Silverlight.FlexGrid
{
    /// <summary>
    /// Provides detailed definition of the <see cref="C1FlexGrid"/> control element at a specified coordinates.
    /// </summary>
    public class HitTestInfo
    {
        #region instance data
        C1FlexGrid _grid;
        GridPanel _panel;
        Point _pt;
        int _row;
        int _col;
        MouseEventArgs _me;
        #endregion

        #region ctors

        internal HitTestInfo(C1FlexGrid grid, MouseEventArgs e)
        {
            // Mouse args are kept only by the mouse constructors; the Point constructor leaves
            // them null.
            _me = e;
            var pt = e.GetPosition(grid);
            Initialize(grid, pt);
        }

        internal HitTestInfo(GridPanel panel, MouseEventArgs e)
        {
            _me = e;
            var pt = e.GetPosition(panel);
            Initialize(panel, pt);
        }

        internal HitTestInfo(C1FlexGrid grid, Point pt)
        {
            Initialize(grid, pt);
        }
        #endregion

        #region object model

        /// <summary>
        /// <see cref="CellType"/> of the <see cref="GridPanel"/> where hit test occurred. 
        /// </summary>
        /// <returns>Returns CellType.None if hit test coordinates are out of bounds of the grid's cells area (ex. grid header area).</returns>
        public CellType CellType
        {
            get { return _panel != null ? _panel.CellType : CellType.None; }
        }

        /// <summary>
        /// <see cref="GridPanel"/> where hit test occurred. 
        /// </summary>
        /// <returns>Returns null if hit test coordinates are out of bounds of the grid's cells area (ex. grid header area).</returns>
        public GridPanel Panel
        {
            get { return _panel; }
        }

        /// <summary>
        /// <see cref="System.Windows.Point"/> Hit test coordinates in grid or panel coordinates.
        /// </summary>
        public Point Point
        {
            get 
            {
                return this._pt; 
            }
        }

        /// <summary>
        /// Returned in terms of the <see cref="Panel"/> <see cref="GridPanel.Rows"/> indeces. 
        /// </summary>
        /// <returns>Returns -1 if hit test coordinates are out of bounds of the grid's cells area (ex. grid header area).</returns>
        public int Row
        {
            get { return _row; }
        }

        /// <summary>
        /// Returned in terms of the <see cref="Panel"/> <see cref="GridPanel.Columns"/> indeces. 
        /// </summary>
        /// <returns>Returns -1 if hit test coordinates are out of bounds of the grid cells area (ex. grid header area).</returns>
        public int Column
        {
            get { return _col; }
        }

        /// <summary>
        /// Returns <see cref="CellRange"/> of the <see cref="Panel"/> <see cref="Row"/> and <see cref="Column"/>.
        /// </summary> 
        /// <returns>Returns invalid CellRange if hit test coordinates are out of bounds of the grid panels.</returns>
        public CellRange CellRange
        {
            get
            {
                return new CellRange(_row, _col);
            }
        }

        /// <summary>
        /// Returns <see cref="System.Windows.Rect"/> of the <see cref="Panel"/> <see cref="CellRange"/>.
        /// </summary>
        /// <returns>Returns System.Windows.Rect.Empty if hit test coordinates are out of bounds of the grid panels..</returns>
        public Rect Rect
        {
            get
            {
                // A negative index means the point missed the cells, so no rectangle is requested
                // from the panel.
                if (_panel != null && _row > -1 && _col > -1)
                {
                    return _panel.GetCellRect(_row, _col);
                }

                return Rect.Empty;
            }
        }

        /// <summary>
        /// Gets the mouse event arguments used for the hit test.
        /// </summary>
        /// <remarks>Returns null of Hit test has been called with other (not mouse) event arguments.</remarks>
        public MouseEventArgs MouseEventArgs
        {
            get { return _me; }
        }
        #endregion

        #region private
        void Initialize(C1FlexGrid grid, Point pt)
        {
            _grid = grid;
            _pt = pt;
            // Row and column start at -1 so a point that misses every panel reports no cell and an
            // empty Rect.
            _row = _col = -1;
            GridPanel panelHit = null;

            // this call updates the layout as needed so that IndexOf calls in Initialize don't fail
            var hostPoint = pt;
            // Layout and transform failures are swallowed; hit testing then falls back to the
            // untransformed point.
            try
            {
                grid.UpdateLayout();
                // FindElementsInHostCoordinates expects root-visual coordinates, so the grid point
                // is converted first.
                hostPoint = grid.TransformToVisual(Application.Current.RootVisual).Transform(pt);
            }
            catch
            {
            }

            var hitTestResList = VisualTreeHelper.FindElementsInHostCoordinates(hostPoint, grid);
            foreach (var o in hitTestResList)
            {
                // The first GridPanel in the hit list wins; any other elements in the list are
                // skipped.
                if ((panelHit = o as GridPanel) != null)
                {
                    break;
                }
            }

            if (panelHit != null)
            {
                // The point is re-expressed relative to the panel because row and column lookup
                // works in panel coordinates.
                pt = grid.TransformToVisual(panelHit).Transform(pt);
                Initialize(panelHit, pt);
            }
        }

        void Initialize(GridPanel panel, Point pt)
        {
            _grid = panel.Grid;
            _panel = panel;
            _pt = pt;
            _row = _col = -1;

            var colsFrozenSize = _panel.Columns.GetFrozenSize();
            var rowsFrozenSize = _panel.Rows.GetFrozenSize();
            var scrollPosition = _panel.ScrollPosition;
            // Points inside the frozen band are not scrolled, so only points outside it get the
            // scroll offset applied. Example: with frozen width 50 and scroll X of -200, X=120
            // becomes 320 while X=30 stays 30.
            if (pt.X < 0 || pt.X > colsFrozenSize)
            {
                pt.X -= scrollPosition.X;
            }
            if (pt.Y < 0 || pt.Y > rowsFrozenSize)
            {
                pt.Y -= scrollPosition.Y;
            }

            _row = _panel.Rows.GetItemAt(pt.Y);
            _col = _panel.Columns.GetItemAt(pt.X);
        }

        Point EnsurePointForLandscape(Point pt)
        {
            return pt;
        }

        #endregion
    }
}
