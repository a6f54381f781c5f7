using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace PrintJobManager.ViewModel
{
    /// <summary>
    /// Class: observable collection that disposes its items when it is disposed
    /// </summary>
    /// <typeparam name="T">Item type</typeparam>
    internal class PJMObservableCollection<T> : ObservableCollection<T>, IDisposable
    {
        /// <summary>Indicates that the discarding process is done</summary>
        private bool isDisposed_;


        /// <summary>
        /// Free resource
        /// </summary>
        public void Dispose()
        {
            if (this.isDisposed_ == false)
            {
                // The items belong to the list and are disposed with it.
                foreach (var item in this.OfType<IDisposable>().ToList())
                {
                    item.Dispose();
                }
                this.Clear();
                this.isDisposed_ = true;
            }
        }
    }
}
