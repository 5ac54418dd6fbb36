using System;
//******************************************************************************************
//WORKSPACE OBJECT BINDING FOR WORKSPACE MANAGER SCREEN
//******************************************************************************************

namespace IxtaVel.Common
{
    /// <summary>
    /// Binding row for one saved workspace file in the workspace manager list.
    /// </summary>
    public class SavedWorkSpaceObject
    {
        #region Properties

        /// <summary>
        /// Gets or sets the name of the file.
        /// </summary>
        /// <value>The name of the file.</value>
        private String _FileName;

        public String FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is loaded.
        /// </summary>
        /// <value><c>true</c> if this instance is loaded; otherwise, <c>false</c>.</value>
        private Boolean _IsLoaded;

        public Boolean IsLoaded
        {
            get { return _IsLoaded; }
            set { _IsLoaded = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance can be deleted.
        /// </summary>
        /// <value><c>true</c> if this instance can be deleted; otherwise, <c>false</c>.</value>
        private Boolean _CanDelete;

        public Boolean CanDelete
        {
            get { return _CanDelete; }
            set { _CanDelete = value; }
        }

        /// <summary>
        /// Gets the font weight.
        /// </summary>
        /// <value>The font weight.</value>
        public String FontWeight
        {
            // Both branches give "Normal", so loaded and unloaded workspaces render with the same
            // weight whatever IsLoaded holds.
            get { return (IsLoaded) ? "Normal" : "Normal"; }
        }

        #endregion Properties
    }
}
