/*
 * Lists the movies of one MovieFolder; AddMovie builds each movie with that folder as its parent
 * before adding it, and Add(fileName) passes the name on to the base list's add with the Movie
 * category.
 */
using ZALRELIN.Device.Base;

namespace ZALRELIN.Device.Symbian
{
    partial class MovieList : DataItemList<Movie, IVideo>, IVideoList
    {
        MovieFolder folder;

        public MovieList(MovieFolder folder)
        {
            this.folder = folder;
        }

        #region IMovieList Members


        public IVideo Add(string fileName)
        {
            return Add(fileName, MediaCategoryType.Movie);
        }

        public IVideo AddMovie(IDeviceFileInfo fileInfo, FileManager fileManager)
        {
            Movie movie = new Movie(this.folder, fileManager, fileInfo);
            Add(movie);
            return movie;
        }

        #endregion
    }
}
