namespace DirectoryServicesAdapter
{
    public enum DirectoryService
    {
        ActiveDirectory = 0
    }

    public static class ManageDirectoryFactory
    {
        /// <summary>
        /// The argument is not read. Every value, including ActiveDirectory = 0, returns the Active
        /// Directory implementation.
        /// </summary>
        public static IManageDirectory Create(DirectoryService directoryServices)
        {
            return new ManageActiveDirectory();
        }
    }
}
