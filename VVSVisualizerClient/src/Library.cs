namespace VVSVisualizerClient
{
    /// <summary>
    /// Holds a library name together with the folder path it maps to.
    /// </summary>
    public class Library
    {
        private string _Path;

        /// <summary>
        /// Gets or sets the path.
        /// </summary>
        /// <value>The path.</value>
        public string Path
        {
            get { return _Path; }
            set { _Path = value; }
        }
        private string _LibraryName;

        /// <summary>
        /// Gets or sets the name of the library.
        /// </summary>
        /// <value>The name of the library.</value>
        public string LibraryName
        {
            get { return _LibraryName; }
            set { _LibraryName = value; }
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="Library"/> class.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="libraryname">The libraryname.</param>
        public Library(string path, string libraryname)
        {
            // Both values are stored as given, with no check for null or empty.
            this.LibraryName = libraryname;
            this.Path = path;
        }
    }
}
