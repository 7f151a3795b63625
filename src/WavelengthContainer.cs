/*
 * Bindable holder for an optional value, a text-box copy of it, and a focus flag; each setter
 * raises PropertyChanged with its own property name.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Pegasus.Client.Core.ViewObjects
{
    public class WavelengthContainer : INotifyPropertyChanged
    {
        private double? hz;

        public double? Hz
        {
            get => hz;
            set
            {
                // Writes the TbValue backing field directly, so setting Hz syncs the text-box
                // value but raises only the Hz notification; setting TbValue never changes Hz.
                hz = value;
                tbValue = value;
                OnPropertyChanged("Hz");
            }
        }

        private double? tbValue;

        public double? TbValue
        {
            get => tbValue;
            set
            {
                tbValue = value;
                OnPropertyChanged("TbValue");
            }
        }

        private bool _isFocus;

        public bool IsFocus
        {
            get => _isFocus;
            set
            {
                _isFocus = value;
                OnPropertyChanged("IsFocus");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
