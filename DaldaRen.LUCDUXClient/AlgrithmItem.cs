/*
 * Holds one algorithm flag, whether it is exclusive, and a bindable Selected state. Changing
 * Selected raises PropertyChanged for the view first and then AlgrithmSelectedChanged, to which
 * the three-argument constructor subscribes the given handler.
 */
using System;
using DaldaRen.Tools;
using System.ComponentModel;

namespace DaldaRen.LUCDUXClient
{
    public class AlgrithmItem : INotifyPropertyChanged
    {
        public Algrithm Algrithm { get; set; }
        public bool IsExclusive { get; set; }

        bool _selected = false;

        public AlgrithmItem(Algrithm algrithm,bool exclusive, EventHandler onSelected)
        {
            Algrithm = algrithm;
            IsExclusive = exclusive;
            AlgrithmSelectedChanged += onSelected;
        }

        public AlgrithmItem()
        {
        }

        public event EventHandler AlgrithmSelectedChanged;

        public bool Selected
        {
            get
            {
                return _selected;
            }
            set
            {
                // Equal values return without raising anything, which ends the feedback between
                // the selector and its items when a state is set twice.
                if (_selected != value)
                {
                    _selected = value;
                    NotifyPropertyChanged("Selected");                    
                    if (AlgrithmSelectedChanged != null)
                        AlgrithmSelectedChanged(this, new EventArgs());
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        void NotifyPropertyChanged(string name)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
    }
}
