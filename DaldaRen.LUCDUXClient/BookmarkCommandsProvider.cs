using System.Collections.Generic;

namespace DaldaRen.LUCDUXClient
{
    /// <summary>
    /// Where a BookMarkSelector loads, creates and deletes its bookmarks; its owner supplies one.
    /// </summary>
    public abstract class BookmarkCommandsProvider
    {
        public abstract IEnumerable<BookMarkModel> Load();

        public abstract BookMarkModel CreateNewBookmark();

        public abstract bool DeleteBookmark(BookMarkModel bookmark);
    }
}
