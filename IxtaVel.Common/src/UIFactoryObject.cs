using System;
//******************************************************************************************
//MENU BASE OBJECT BINDING FOR WORKSPACE MANAGER SCREEN
//******************************************************************************************
namespace IxtaVel.Common
{
    /// <summary>
    /// Two items are equal when the selection flag and the listed menu fields match; Params is not
    /// compared, so items differing only in parameters count as equal. GetHashCode is not
    /// overridden, so hash-based collections will not treat equal items as one key.
    /// </summary>
    public class UIFactoryObject : IEquatable<UIFactoryObject>
    {
        /// <summary>
        /// Gets or sets the menu item.
        /// </summary>
        /// <value>The menu item.</value>
        private Menu _menu;

        public Menu MenuItem
        {
            get { return _menu; }
            set { _menu = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this item is selected.
        /// </summary>
        /// <value><c>true</c> if this item is selected; otherwise, <c>false</c>.</value>
        private bool _IsSelected;

        public bool IsSelected
        {
            get { return _IsSelected; }
            set { _IsSelected = value; }
        }

        /// <summary>
        /// Gets or sets the params.
        /// </summary>
        /// <value>The params.</value>
        private object[] _Params;

        public object[] Params
        {
            get { return _Params; }
            set { _Params = value; }
        }

        /// <summary>
        /// Determines whether the specified <see cref="object"/> is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="object"/> to compare with this instance.</param>
        /// <returns>
        /// 	<c>true</c> if the specified <see cref="object"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object other)
        {
            // A non-UIFactoryObject argument becomes null here and so compares as unequal.
            return Equals(other as UIFactoryObject);
        }

        /// <summary>
        /// Determines whether the specified <see cref="UIFactoryObject"/> is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="UIFactoryObject"/> to compare with this instance.</param>
        /// <returns>
        /// 	<c>true</c> if the specified <see cref="UIFactoryObject"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(UIFactoryObject other)
        {
            // Assumes MenuItem is set on both sides; a null MenuItem on either throws
            // NullReferenceException instead of returning false.
            return (other != null
                 && other.IsSelected == this.IsSelected
                 && other.MenuItem.Dock == this.MenuItem.Dock
                 && other.MenuItem.IsGadget == this.MenuItem.IsGadget
                 && other.MenuItem.IsModal == this.MenuItem.IsModal
                 && other.MenuItem.IsSliding == this.MenuItem.IsSliding
                 && other.MenuItem.IsVisible == this.MenuItem.IsVisible
                 && other.MenuItem.MenuHeight == this.MenuItem.MenuHeight
                 && other.MenuItem.MenuWidth == this.MenuItem.MenuWidth
                 && other.MenuItem.MenuId == this.MenuItem.MenuId
                 && other.MenuItem.UIContainerId == this.MenuItem.UIContainerId);
        }
    }
}
