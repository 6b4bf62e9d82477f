/*
 * Lookless control that holds a list of bookmarks and a selected one, and loads, creates and
 * deletes them through a BookmarkCommandsProvider. Each instance creates its own Load, Create and
 * Delete routed commands, exposes them as properties the template can bind to, and handles them in
 * its own CommandBindings. The command handlers, and the assignment of a new provider, each start
 * a BackgroundWorker. A Begin event is raised before the worker calls the provider; its completion
 * handler updates BookMarks and raises the End event. Changes to SelectedBookMark are passed on
 * through SelectedChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using System.Collections.ObjectModel;
using System.ComponentModel;


namespace DaldaRen.LUCDUXClient
{
    public class BookMarkSelector : Control
    {
        /// <summary>
        /// A plain field behind a CLR property, so it cannot be a binding target. It has to be set
        /// before any command runs, since every operation calls it.
        /// </summary>
        BookmarkCommandsProvider _cmdProvider;

        public event EventHandler<SelectedBookMarkChangedEventArgs> SelectedChanged;

        public static readonly DependencyProperty LoadCommandProperty = DependencyProperty.Register("LoadCommand",typeof(RoutedCommand),typeof(BookMarkSelector));
        public static readonly DependencyProperty CreateNewBookmarkCommandProperty = DependencyProperty.Register("CreateNewBookmarkCommand",typeof(RoutedCommand),typeof(BookMarkSelector));
        public static readonly DependencyProperty DeleteBookmarkCommandProperty  = DependencyProperty.Register("DeleteBookmarkCommand",typeof(RoutedCommand),typeof(BookMarkSelector));
        public static readonly DependencyProperty BookMarksProperty = DependencyProperty.Register("BookMarks", typeof(ObservableCollection<BookMarkModel>), typeof(BookMarkSelector));
        public static readonly DependencyProperty SelectedBookMarkProperty = DependencyProperty.Register("SelectedBookMark", typeof(BookMarkModel), typeof(BookMarkSelector), new FrameworkPropertyMetadata(null, new PropertyChangedCallback(OnSelectedBookMarkPropertyChanged)));
        
        static BookMarkSelector()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(BookMarkSelector), new FrameworkPropertyMetadata(typeof(BookMarkSelector)));
        }

        /// <summary>
        /// Giving BookMarks a value here gives each control its own collection. The commands are
        /// also per instance, so buttons in the template reach them through these properties.
        /// </summary>
        public BookMarkSelector()        
        {
            BookMarks = new ObservableCollection<BookMarkModel>();
            LoadCommand = new RoutedCommand("Load Bookmarks", typeof(BookMarkSelector));
            CreateNewBookmarkCommand = new RoutedCommand("Create New Bookmark", typeof(BookMarkSelector));
            DeleteBookmarkCommand = new RoutedCommand("Delete Bookmark", typeof(BookMarkSelector));
            // Routed commands raised inside the template bubble up to this control, where these
            // bindings run the handlers.
            CommandBindings.Add(new CommandBinding(LoadCommand,new ExecutedRoutedEventHandler(LoadAsyncExecuted)));
            CommandBindings.Add(new CommandBinding(CreateNewBookmarkCommand, new ExecutedRoutedEventHandler(CreateNewBookmarkExecuted)));
            CommandBindings.Add(new CommandBinding(DeleteBookmarkCommand, new ExecutedRoutedEventHandler(DeleteBookmarkExecuted)));
        }

        public RoutedCommand LoadCommand
        {
            get { return (RoutedCommand)GetValue(LoadCommandProperty); }
            set { SetValue(LoadCommandProperty, value); }
        }
        public RoutedCommand CreateNewBookmarkCommand
        {
            get { return (RoutedCommand)GetValue(CreateNewBookmarkCommandProperty); }
            set { SetValue(CreateNewBookmarkCommandProperty, value); }
        }
        public RoutedCommand DeleteBookmarkCommand
        {
            get { return (RoutedCommand)GetValue(DeleteBookmarkCommandProperty); }
            set { SetValue(DeleteBookmarkCommandProperty, value); }
        }

        public ObservableCollection<BookMarkModel> BookMarks
        {
            get { return (ObservableCollection<BookMarkModel>)GetValue(BookMarksProperty); }
            set { SetValue(BookMarksProperty, value); }
        }

        public BookMarkModel SelectedBookMark
        {
            get { return (BookMarkModel)GetValue(SelectedBookMarkProperty); }
            set { SetValue(SelectedBookMarkProperty, value); }
        }

        private static void OnSelectedBookMarkPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            ((BookMarkSelector)sender).OnSelectedBookMarkChanged(e.OldValue as BookMarkModel, e.NewValue as BookMarkModel);
        }

        /// <summary>
        /// Raised only when the dependency property value really changes. The old value is dropped,
        /// and the event carries null after a delete clears the selection.
        /// </summary>
        private void OnSelectedBookMarkChanged(BookMarkModel oldValue, BookMarkModel newValue)
        {
            if (SelectedChanged != null)
            {
                SelectedChanged(this, new SelectedBookMarkChangedEventArgs()
                {
                    Selected = newValue
                });
            }            
        }

        public BookmarkCommandsProvider CmdProvider
        {
            get
            {
                return _cmdProvider;
            }
            // Assigning a different provider starts a reload at once; assigning the same one, or
            // none, does nothing.
            set
            {
                if (_cmdProvider != value)
                {
                    _cmdProvider = value;
                    if (_cmdProvider != null)
                        LoadAsync();
                }
            }
        }

        void LoadAsyncExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            LoadAsync();
        }

        void CreateNewBookmarkExecuted(object sender, ExecutedRoutedEventArgs e)
        {            
            CreateBookmarkAsync();
        }

        void DeleteBookmarkExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            DeleteBookmarkAsync();
        }

        /// <summary>
        /// The provider's Load runs in DoWork, off the UI thread. BackgroundWorker raises
        /// RunWorkerCompleted through the synchronization context captured at RunWorkerAsync,
        /// which is the UI thread when started from it. The order is BeginLoad, provider Load,
        /// then clear, add and EndLoad together, so each load leaves its own list alone.
        /// </summary>
        void LoadAsync()
        {
            BackgroundWorker worker = new BackgroundWorker();
            var provider = CmdProvider;
            worker.DoWork += new DoWorkEventHandler((sender, e) => e.Result = provider.Load());
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler((sender, e)=>
            {
                BookMarks.Clear();
                var bookmarks = (IEnumerable<BookMarkModel>)e.Result;
                foreach (BookMarkModel bookmark in bookmarks)
                {
                    BookMarks.Add(bookmark);
                }
                if (EndLoad != null) EndLoad(this, new EventArgs());
            });
            if (BeginLoad != null) BeginLoad(this, new EventArgs());
            worker.RunWorkerAsync();
        }
        /// <summary>
        /// Same pattern as loading. A null result adds nothing, while a non-null bookmark is
        /// stamped with the local time and appended to the end of BookMarks. EndCreateBookmark is
        /// raised in both cases, but an exception from the provider skips it.
        /// </summary>
        void CreateBookmarkAsync()
        {
            BackgroundWorker worker = new BackgroundWorker();
            var provider = CmdProvider;
            worker.DoWork += new DoWorkEventHandler((sender, e) => e.Result = provider.CreateNewBookmark());
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler((sender, e) =>
            {
                BookMarkModel bookmark = (BookMarkModel)e.Result;
                if (bookmark != null)
                {
                    bookmark.CreatedAt = DateTime.Now;
                    BookMarks.Add(bookmark);
                }
                if (EndCreateBookmark != null) EndCreateBookmark(this, new EventArgs());
            });
            if (BeginCreateBookmark != null) BeginCreateBookmark(this, new EventArgs());
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// With nothing selected it returns before any event is raised. The bookmark selected at
        /// the start is the one deleted. Only a true result from the provider removes it and clears
        /// the selection, which raises SelectedChanged with null.
        /// </summary>
        void DeleteBookmarkAsync()
        {
            if (SelectedBookMark == null) return;
            BackgroundWorker worker = new BackgroundWorker();
            var provider = CmdProvider;
            var selected = SelectedBookMark;
            worker.DoWork += new DoWorkEventHandler((sender, e) => e.Result = provider.DeleteBookmark(selected));
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler((sender, e) =>
            {
                if ((bool)e.Result)
                {
                    BookMarks.Remove(selected);
                    SelectedBookMark = null;
                }
                if (EndDeleteBookmark != null) EndDeleteBookmark(this, new EventArgs());
            });
            if (BeginDeleteBookmark != null) BeginDeleteBookmark(this, new EventArgs());
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Each Begin and End pair is raised around one provider call: Begin on the thread that
        /// starts the worker, End on the thread that runs its completion handler.
        /// </summary>
        public event EventHandler BeginLoad;
        public event EventHandler EndLoad;
        public event EventHandler BeginCreateBookmark;
        public event EventHandler EndCreateBookmark;
        public event EventHandler BeginDeleteBookmark;
        public event EventHandler EndDeleteBookmark;
    }

    /// <summary>
    /// Carries only the new selection, or null when it was cleared.
    /// </summary>
    public class SelectedBookMarkChangedEventArgs : EventArgs
    {
        public BookMarkModel Selected
        { get; set; }
    }
}
