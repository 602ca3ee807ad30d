using System;
using System.ComponentModel;

namespace PelviZo
{
    /// <summary>
    /// Classe abstraite qui permettra aux vues de détecter les propriétés qui changent
    /// </summary>
    public abstract class AObservableEntity : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(String p_propertyName)
        {
            // PropertyChanged stays null while no view is subscribed, so raising is skipped; the
            // name passed must match the property name exactly or bound views miss the change.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(p_propertyName));
            }
        }
    }
}
