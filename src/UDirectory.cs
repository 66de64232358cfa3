using System;

namespace Pair_ELNERO
{
    public class UDirectory
    {
        string app_full_filepath;
        string app_directory;

        System.Reflection.Assembly exec_assem;

        public UDirectory()
        {

            exec_assem = System.Reflection.Assembly.GetExecutingAssembly();

            //文件全名称「包括路径」：
            app_full_filepath = exec_assem.GetModules()[0].FullyQualifiedName;

            //文件目录：
            app_directory = System.IO.Path.GetDirectoryName(app_full_filepath);

            if (!app_directory.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
            {
                app_directory+=System.IO.Path.DirectorySeparatorChar;
            }


        }

        public string app_full_filepath_get()
        {
            return app_full_filepath;
        }

        public string app_directory_get()
        {
            return app_directory;
        }


    }
}
