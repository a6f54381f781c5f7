/*
 * Base for the disposal pattern: Dispose and the finalizer both route into Dispose(bool), whose
 * flag makes disposal happen once. Subclasses call ThrowExceptionIfDisposed to refuse use
 * afterwards. Dispose suppresses finalization, so the finalizer runs only for objects never
 * disposed.
 */
using System;

namespace TORVOVIK.Model
{
    public abstract class DisposableObject : IDisposable
    {
        private bool _alreadyDisposed;

        protected DisposableObject()
        {
        }

        ~DisposableObject()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (_alreadyDisposed)
                return;

            _alreadyDisposed = true;
        }

        protected void ThrowExceptionIfDisposed()
        {
            if (_alreadyDisposed)
                throw new ObjectDisposedException(GetType().ToString());
        }
    }
}
