/*
 * Bindable record of one bookmark: an owner GUID, a name and description, a start time with a day
 * count, a thumbnail, and its creator and creation time. Every setter stores the value and raises
 * PropertyChanged with the property's name only when the new value differs from the stored one.
 * Reassigning an equal value therefore leaves bound views untouched.
 */
using System;
using System.ComponentModel;
using System.Windows.Media.Imaging;
using System.Xml.Serialization;

namespace DaldaRen.LUCDUXClient
{    
    public class BookMarkModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Protected, so derived types can set the ID directly without the setter, which also skips
        /// the change notification.
        /// </summary>
        protected object _id = null;

        private Guid _ownerLUC;
        private string _name;
        private string _description;
        private DateTime _startAt;
        private int _days;
        private BitmapImage _thumbnail;
        private DateTime _createdAt;
        private string _createdBy;

        /// <summary>
        /// Both sides are typed object, so != compares references, and a newly boxed copy of the
        /// same number counts as a change and raises ID.
        /// </summary>
        public virtual object ID
        {
            get
            {
                return _id;
            }
            set
            {
                if (_id != value)
                {
                    _id = value;
                    NotifyPropertyChanged("ID");
                }
            }
        }
        public Guid OwnerLUC
        {
            get
            {
                return _ownerLUC;
            }
            set
            {
                if (_ownerLUC != value)
                {
                    _ownerLUC = value;
                    NotifyPropertyChanged("OwnerLUC");
                }
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    NotifyPropertyChanged("Name");
                }
            }
        }

        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    NotifyPropertyChanged("Description");
                }
            }
        }

        public DateTime StartAt
        {
            get
            {
                return _startAt;
            }
            set
            {
                if (_startAt != value)
                {
                    _startAt = value;
                    NotifyPropertyChanged("StartAt");
                }
            }
        }

        public int Days
        {
            get
            {
                return _days;
            }
            set
            {
                if (_days != value)
                {
                    _days = value;
                    NotifyPropertyChanged("Days");
                }
            }
        }

        /// <summary>
        /// XmlSerializer skips the image. The setter compares by reference, so assigning a
        /// different BitmapImage of the same picture still notifies.
        /// </summary>
        [XmlIgnore]
        public BitmapImage Thumbnail
        {
            get
            {
                return _thumbnail;
            }
            set
            {
                if (_thumbnail != value)
                {
                    _thumbnail = value;
                    NotifyPropertyChanged("Thumbnail");
                }
            }
        }

        /// <summary>
        /// BookMarkSelector stamps this with the local DateTime.Now after the provider returns a
        /// new bookmark, replacing any value set earlier.
        /// </summary>
        public DateTime CreatedAt
        {
            get { return _createdAt; }
            set
            {
                if (_createdAt != value)
                {
                    _createdAt = value;
                    NotifyPropertyChanged("CreatedAt");
                }
            }
        }
        public string CreatedBy
        {
            get { return _createdBy; }
            set
            {
                if (_createdBy != value)
                {
                    _createdBy = value;
                    NotifyPropertyChanged("CreatedBy");
                }
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event synchronously on the thread that ran the setter.
        /// </summary>
        void NotifyPropertyChanged(string property)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }
    }	
}
