/*
 * Bindable entry holding an item name and a wavelength; changing Wavelength raises
 * PropertyChanged, while ItemName is a plain property with no notification.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Pegasus.Client.Core.ViewObjects
{
    public class KineticsWavelengthToMonitor : INotifyPropertyChanged
    {
        /// <summary>
        /// Composite format with one placeholder: string.Format(ItemNameFormat, 2) gives "Item 2".
        /// </summary>
        public static string ItemNameFormat => "Item {0}";

        public string ItemName { get; set; }

        private double _wavelength;

        public double Wavelength
        {
            get => _wavelength;
            set
            {
                _wavelength = value;
                OnPropertyChanged("Wavelength");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
