namespace Connect.Client.ClientContract
{
    using System;
    using System.ComponentModel;
    using System.Threading;
    using System.Windows;

    /// <summary>
    /// Base class to support Observer design pattern.
    /// </summary>
    public abstract class NotifyPropertyChangedAbstractBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Handle higher level UI thread to fire property change notification.
        /// </summary>
        /// <typeparam name="T">Type of the element to be modified.</typeparam>
        /// <param name="propertyName">Property name.</param>
        /// <param name="oldValue">Pointer to the old value.</param>
        /// <param name="newValue">Pointer to the new value.</param>
        /// <returns>True if changed. False if not changed.</returns>
        protected bool ChangeProperty<T>(string propertyName, ref T oldValue, ref T newValue)
        {
            if (oldValue == null && newValue == null)
            {
                return false;
            }
            else if ((oldValue == null && newValue != null) || !oldValue.Equals(newValue))
            {
                oldValue = newValue;
                this.FirePropertyChanged(propertyName);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Fires the property changed event.
        /// </summary>
        /// <param name="propertyName">Name of the property to be changed.</param>
        protected void FirePropertyChanged(string propertyName)
        {
            // With no listeners nothing is raised. Application.Current must exist, because its
            // dispatcher marks the UI thread.
            if (this.PropertyChanged != null)
            {
                if (Application.Current.Dispatcher.Thread == Thread.CurrentThread)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
                else
                {
                    // Invoke is synchronous. The calling thread waits while this method runs again
                    // on the UI thread, where listeners are raised.
                    Application.Current.Dispatcher.Invoke(new Action<string>(FirePropertyChanged), propertyName);
                }
            }
        }
    }
}
