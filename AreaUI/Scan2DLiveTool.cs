/*
 * Abstract base for a live tool that works on a map and a sector graph. Setting IsEnable to a new
 * value raises PropertyChanged for it and then calls the subclass's Enable or Disable hook. Map
 * and Graph are settable references for subclasses to use, and nothing here assigns them.
 */
namespace PMTracerRemoter
{
    using ESRI.ArcGIS.Client;
    using DaldaRen.LUCDUXClient;
    using System.ComponentModel;

    public abstract class Scan2DLiveTool : INotifyPropertyChanged
    {
        private bool _isEnable = false;

        public abstract string DisplayName
        {
            get;
        }

        protected abstract void Enable();
        protected abstract void Disable();

        public Map Map
        {
            get;
            set;
        }

        public SectorDataGraph Graph
        {
            get;
            set;
        }

        public bool IsEnable
        {
            get { return _isEnable; }
            set
            {
                // Assigning the current value returns early, so no notification fires and Enable
                // or Disable never runs twice in a row.
                if (_isEnable == value)
                    return;
                bool oldValue = _isEnable;
                _isEnable = value;
                NotifyPropertyChanged("IsEnable");
                OnIsEnableChanged(oldValue, value);
            }
        }

        void OnIsEnableChanged(bool oldValue, bool newValue)
        {
            if (newValue)
                Enable();
            else
                Disable();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(string name)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
    }
}
