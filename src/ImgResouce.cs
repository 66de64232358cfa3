namespace Pair_ELNERO
{
    using System.Resources;

    /// <summary>
    /// Opens a resource file with the .PAI extension from the application folder; pass the file
    /// name without its extension.
    /// </summary>
    public class ImgResouce
    {
        public static string IMAGE_EXTENTIONS = ".PAI";
        // file name must be excepted extentions
        public ResourceSet res_set;

        // constructor
        public ImgResouce(string file)
        {
            UDirectory u_directory = new UDirectory();
            string app_dir = u_directory.app_directory_get();

            // Resourceset instance genrerate
            res_set = new ResourceSet(app_dir+file+IMAGE_EXTENTIONS);
        }
    }
}
