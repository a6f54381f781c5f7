/*
 * Adds INotifyPropertyChanged to the disposal base. Property setters call SetProperty, which
 * stores a changed value and raises PropertyChanged through RaisePropertyChanged, reusing one
 * event-argument object per property name. Disposal clears that cache before the base class marks
 * the object disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace TORVOVIK.Model
{
    public abstract class NotifyPropertyChangedObject : DisposableObject, INotifyPropertyChanged
    {
        #region .Dispose

        /// <summary>
        /// This flag is kept apart from the base class's private flag so that this class's own
        /// cleanup also runs only once.
        /// </summary>
        private Boolean _disposed;

        #endregion

        #region Fields

        private Dictionary<String, PropertyChangedEventArgs> _propertyChangedEventArgsDic =
            new Dictionary<String, PropertyChangedEventArgs>();

        #endregion

        #region Constructors

        protected NotifyPropertyChangedObject()
            : base()
        {
        }

        #endregion

        #region Public Events

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Protected Methods

        /// <summary>
        /// CallerMemberName fills propertyName with the calling setter's name. Object.Equals treats
        /// two nulls as equal and otherwise uses the value's own Equals, so assigning "a" over "a"
        /// returns false and raises nothing.
        /// </summary>
        protected virtual Boolean SetProperty<T>(ref T field, T value, [CallerMemberName] String propertyName = "")
        {
            if (Object.Equals(field, value))
            {
                return false;
            }

            field = value;
            RaisePropertyChanged(propertyName);
            return true;
        }

        protected virtual void RaisePropertyChanged(String propertyName)
        {
            // Copying the delegate to a local means a handler removed after the null check cannot
            // leave a null to invoke.
            var handler = PropertyChanged;
            if (handler != null)
            {
                PropertyChangedEventArgs args;
                // The cache is filled only while there are subscribers. A null propertyName, which
                // refreshes all bindings, is not cached.
                if (propertyName == null)
                    args = new PropertyChangedEventArgs(propertyName);
                else if (!_propertyChangedEventArgsDic.TryGetValue(propertyName, out args))
                {
                    args = new PropertyChangedEventArgs(propertyName);
                    _propertyChangedEventArgsDic.Add(propertyName, args);
                }

                handler(this, args);
            }
        }
        #endregion

        #region IDisposable Members

        protected override void Dispose(Boolean disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // The cache is cleared only on the Dispose() path; the finalizer path, with
                    // disposing false, leaves it untouched.
                    _propertyChangedEventArgsDic.Clear();
                }
                _disposed = true;
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
