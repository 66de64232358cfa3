namespace Pair_ELNERO
{
    using System.Resources;

    /// <summary>
    /// Opens a resource file with the .PAT extension from the application folder; pass the file
    /// name without its extension.
    /// </summary>
    public class ArtResouce
    {
        public static string ARTIC_EXTENTIONS = ".PAT";
        // file name must be excepted extentions
        public ResourceSet res_set;

        // constructor
        public ArtResouce(string file)
        {
            UDirectory u_directory = new UDirectory();
            string app_dir = u_directory.app_directory_get();

            // Resourceset instance genrerate
            res_set = new ResourceSet(app_dir+file+ARTIC_EXTENTIONS);
        }
    }
}
