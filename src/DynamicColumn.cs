/*
 * Describes one configurable grid column: header text, underlying column name, checked and visible
 * state, and display order. Each property raises PropertyChanged through Prism's SetProperty, so
 * bound views update.
 */
using Prism.Mvvm;

namespace Pegasus.Client.Core.ViewObjects
{
    public class DynamicColumn : BindableBase
    {
        /// <summary>
        /// Text fields start as empty strings rather than null, and a column starts visible but
        /// unchecked at order 0.
        /// </summary>
        private string _headerText = "";
        private bool _isChecked;
        private bool _isVisible = true;
        private string _columnName = "";
        private int _order;

        /// <summary>
        /// SetProperty compares with the current value and raises PropertyChanged only when it
        /// differs, so reassigning the same value sends no notification.
        /// </summary>
        public string HeaderText
        {
            get { return this._headerText; }
            set
            {
                this.SetProperty(ref this._headerText, value);
            }
        }

        public bool IsChecked
        {
            get { return this._isChecked; }
            set
            {
                this.SetProperty(ref this._isChecked, value);
            }
        }

        public bool IsVisible
        {
            get { return this._isVisible; }
            set
            {
                this.SetProperty(ref this._isVisible, value);
            }
        }

        public string ColumnName
        {
            get { return this._columnName; }
            set
            {
                this.SetProperty(ref this._columnName, value);
            }
        }

        public int Order
        {
            get { return this._order; }
            set
            {
                this.SetProperty(ref this._order, value);
            }
        }
    }
}
