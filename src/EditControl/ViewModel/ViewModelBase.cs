using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace torneTec.Common.BaseLibraries.LogicalExpressions.EditControl.ViewModel
{
    /// <summary>
    /// Represents a base class for the ViewModel classes which
    /// are used as models for the WPF controls.
    /// </summary>
    internal class ViewModelBase : INotifyPropertyChanged
    {
        #region Protected Methods

        /// <summary>
        /// Raises the PropertyChanged event. 
        /// </summary>
        /// <param name="propertyName">The name of the changed property.</param>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // The handler is copied first, so a subscriber leaving between the null check and the
            // call cannot cause a null reference.
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion // Protected Methods

        #region Private Methods

        /// <summary>
        /// Compiled only in DEBUG builds, and even there only the message is built; nothing calls
        /// it here.
        /// </summary>
        [Conditional("DEBUG")]
        private void VerifyPropertyName(string propertyName)
        {
            // Verify that the property name matches a real,  
            // public, instance property on this object.
            if (TypeDescriptor.GetProperties(this)[propertyName] == null)
            {
                string msg = "Invalid property name: " + propertyName;
            }
        }

        #endregion // Private Methods

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

    }
}
