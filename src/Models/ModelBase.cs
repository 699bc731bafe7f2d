using System.ComponentModel;

namespace FightsLandlordApp.Models
{
    /// <summary>
    /// Base of the models and view models: raises PropertyChanged for the property named.
    /// </summary>
    public class ModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(string propertyName)
        {
            // PropertyChanged is null until a binding or handler subscribes.
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
