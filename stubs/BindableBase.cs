// Stand-in for Prism's Prism.Mvvm.BindableBase (Prism is not served here). The change notices are
// handed on to CommunityToolkit.Mvvm's ObservableObject, which supplies SetProperty.
using CommunityToolkit.Mvvm.ComponentModel;

namespace Prism.Mvvm
{
    /// <summary>
    /// Base of the view objects that raise change notices.
    /// </summary>
    public abstract class BindableBase : ObservableObject
    {
        /// <summary>
        /// Raises the change notice for the named property.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            OnPropertyChanged(propertyName);
        }
    }
}
