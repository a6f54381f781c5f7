/*
 * Abstract root for model classes, adding nothing to NotifyPropertyChangedObject's notification
 * and disposal.
 */
namespace TORVOVIK.Model
{
    public abstract class ModelBase : NotifyPropertyChangedObject
    {
        protected ModelBase()
        {
        }
    }
}
