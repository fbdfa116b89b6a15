namespace Winexplorer
{
    /// <summary>
    /// A drive or folder in the file browser: its name and, in Description, its full path.
    /// </summary>
    public class ExplorerFile
    {
        public ExplorerFile(string name, string path)
        {
            Name = name;
            Description = path;
        }

        public string Name { get; private set; }

        public string Description { get; private set; }
    }
}
