/*
 * Base class for view models; it gets ReactiveUI change notification by inheriting ReactiveObject.
 */
using ReactiveUI;

namespace Utility.ViewModels
{
    public class ViewModelBase : ReactiveObject
    {
        public ViewModelBase()
        {
        }
       
    }
}
