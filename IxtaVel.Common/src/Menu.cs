/*
 * Holds the settings for one menu entry: identity, parent, header, how its view opens (popup,
 * modal, gadget, docking), sizes, limits on multiple views, and a browser mode and URL. Two
 * setters rewrite their input. ParentMenuId turns "-1" into "NA". UIContainerId is forced for a
 * few fixed menu ids and reads _MenuId, so MenuId must be set first. The copy constructor copies
 * most settings. For ids "1010" and "1011" it swaps in the spot or derivative order-entry menu,
 * depending on which CommonMethods reports as allowed.
 */
using C1.Silverlight.DataGrid;
using IxtaVel.Common;
using C1.Silverlight;
using IxtaVel.DataContracts;
using C1.Silverlight.Docking;

namespace IxtaVel.Common
{
    public class Menu
    {
        /// <summary>
        /// The string fields start as empty strings, the numbers as zero and the flags as false.
        /// </summary>
        private string _MenuId = string.Empty;
        private string _ParentMenuId = string.Empty;
        private string _MenuHeader = string.Empty;
        private bool _IsPopUp = false;
        private bool _IsModal = false;
        private bool _IsGadget = false;
        /// <summary>
        /// Dock and GroupDock both default to Dock.Bottom.
        /// </summary>
        private Dock _Dock = Dock.Bottom;
        private bool _IsSliding = false;
        private string _UIContainerId = string.Empty;
        private string _ToolTip = string.Empty;
        private string _ImageId = string.Empty;
        private double _MenuWidth = 0d;
        private double _MenuHeight = 0d;
        private bool _IsMultipleAllowed = false;
        private bool _IsMultipleContainer = false;
        private string _DockGroupId = string.Empty;
        private string _ParentDockGroupId = string.Empty;
        private Dock _GroupDock = Dock.Bottom;
        private bool _IsVisible = false;
        private int _AppMode = 0;

        private int _ProductID = 0;
        private int _MaxViews = 0;
        private bool _IsKeyPress = false;
        private int _Sequence = 0;

        /// <summary>
        /// These two have no initializer, so _BrowserMode starts at its type's default and
        /// _BrowserURL starts as null.
        /// </summary>
        private BrowserMode _BrowserMode;
        private string _BrowserURL;

        public string MenuId
        {
            get { return _MenuId; }
            set { _MenuId = value; }
        }

        public string ParentMenuId
        {
            get { return _ParentMenuId; }
            // A parent id of "-1" is stored as "NA". Any other value, null included, is stored
            // unchanged.
            set
            {
                _ParentMenuId = (value == "-1") ? "NA" : value;
            }
        }
        public string MenuHeader
        {
            get { return _MenuHeader; }
            set { _MenuHeader = value; }
        }
        public bool IsPopUp
        {
            get { return _IsPopUp; }
            set { _IsPopUp = value; }
        }
        public bool IsModal
        {
            get { return _IsModal; }
            set { _IsModal = value; }
        }
        public bool IsGadget
        {
            get { return _IsGadget; }
            set { _IsGadget = value; }
        }
        public Dock Dock
        {
            get { return _Dock; }
            set { _Dock = value; }
        }
        public bool IsSliding
        {
            get { return _IsSliding; }
            set { _IsSliding = value; }
        }
        public string UIContainerId
        {
            get { return _UIContainerId; }
            // The override depends on the current _MenuId. For example, with MenuId "247" any
            // value becomes "MLOEPanel". If MenuId is still empty when this runs, the given value
            // is kept.
            set
            {
                if (_MenuId == "1001" || _MenuId == "1002" || _MenuId == "1010" || _MenuId == "1011")
                    _UIContainerId = "OEPanel";
                else if (_MenuId == "247")
                    _UIContainerId = "MLOEPanel";
                else
                    _UIContainerId = value;
            }
        }
        public string ToolTip
        {
            get { return _ToolTip; }
            set { _ToolTip = value; }
        }
        public string ImageId
        {
            get { return _ImageId; }
            set { _ImageId = value; }
        }
        public double MenuWidth
        {
            get { return _MenuWidth; }
            set { _MenuWidth = value; }
        }
        public double MenuHeight
        {
            get { return _MenuHeight; }
            set { _MenuHeight = value; }
        }
        public bool IsMultipleAllowed
        {
            get { return _IsMultipleAllowed; }
            set { _IsMultipleAllowed = value; }
        }
        public bool IsMultipleContainer
        {
            get { return _IsMultipleContainer; }
            set { _IsMultipleContainer = value; }
        }
        public string DockGroupId
        {
            get { return _DockGroupId; }
            set { _DockGroupId = value; }
        }
        public string ParentDockGroupId
        {
            get { return _ParentDockGroupId; }
            set { _ParentDockGroupId = value; }
        }
        public Dock GroupDock
        {
            get { return _GroupDock; }
            set { _GroupDock = value; }
        }
        public bool IsVisible
        {
            get { return _IsVisible; }
            set { _IsVisible = value; }
        }
        public int AppMode
        {
            get { return _AppMode; }
            set { _AppMode = value; }
        }

        public int ProductID
        {
            get { return _ProductID; }
            set { _ProductID = value; }
        }
        public int MaxViews
        {
            get { return _MaxViews; }
            set { _MaxViews = value; }
        }
        public bool IsKeyPress
        {
            get { return _IsKeyPress; }
            set { _IsKeyPress = value; }
        }
        public int Sequence
        {
            get { return _Sequence; }
            set { _Sequence = value; }
        }

        public BrowserMode BrowserMode
        {
            get { return _BrowserMode; }
            set { _BrowserMode = value; }

        }

        public string BrowserURL
        {
            get { return _BrowserURL; }
            set { _BrowserURL = value; }
        }

        /// <summary>
        /// Joins mode and URL with a pipe through string.Format, which renders a null URL as empty
        /// text, giving the mode followed by "|".
        /// </summary>
        public string Browser
        {
            get
            {
                return string.Format("{0}|{1}", _BrowserMode, _BrowserURL);
            }
        }

        /// <summary>
        /// Leaves every field at its initializer default.
        /// </summary>
        public Menu()
        {

        }

        /// <summary>
        /// With a null source every field keeps its default. Dock, IsSliding, DockGroupId,
        /// ParentDockGroupId, GroupDock, IsVisible and IsKeyPress are never copied, so they also
        /// keep their defaults.
        /// </summary>
        public Menu(Menu objMenu)
        {
            if (objMenu != null)
            {
                // Menus "1010" and "1011" become "1001"/"OE-SPOT" when equity is allowed,
                // otherwise "1002"/"OE-DERIVATIVE" when derivative is allowed. If neither is
                // allowed, id, parent and header stay empty.
                if (objMenu.MenuId == "1010" || objMenu.MenuId == "1011")
                {
                    if (CommonMethods.IsEquityAllowed())
                    {
                        _MenuId = "1001";
                        _ParentMenuId = "NA";
                        _MenuHeader = "OE-SPOT";                       
                    }
                    else
                    {
                        if (CommonMethods.IsDerivativeAllowed())
                        {
                            _MenuId = "1002";
                            _ParentMenuId = "NA";
                            _MenuHeader = "OE-DERIVATIVE";                           
                        }
                    }

                }
                else
                {
                    // Assigned straight to the fields, so the ParentMenuId "-1" mapping is not run
                    // again here.
                    _MenuId = objMenu.MenuId;
                    _ParentMenuId = objMenu.ParentMenuId;
                    _MenuHeader = objMenu.MenuHeader;
                }
                _IsPopUp = objMenu.IsPopUp;
                _IsGadget = objMenu.IsGadget;
                _ImageId = objMenu.ImageId;
                _IsModal = objMenu.IsModal;
                _IsMultipleAllowed = objMenu.IsMultipleAllowed;
                _IsMultipleContainer = objMenu.IsMultipleContainer;
                _MenuHeight = objMenu.MenuHeight;
                _MenuWidth = objMenu.MenuWidth;
                _ToolTip = objMenu.ToolTip;
                // Copied into the field without going through the setter, so the source's
                // container id is kept even when the new _MenuId differs from the source's.
                _UIContainerId = objMenu.UIContainerId;
                _AppMode = objMenu.AppMode;
                _ProductID = objMenu.ProductID;
                _MaxViews = objMenu.MaxViews;
                _Sequence = objMenu.Sequence;
                _BrowserMode = objMenu.BrowserMode;

                _BrowserURL = objMenu._BrowserURL;

            }
        }

    }
}
