/*
 * Saves an ISaveable to a file, creating or truncating the file and closing the stream afterwards.
 */
using System.IO;

namespace Dorvenix.CoreLib
{
    public static class SaveableHelper
    {
        public static void Save(ISaveable obj, string filename)
        {
            using (var fs = new FileStream(filename, FileMode.Create))
            {
                obj.Save(fs);
            }
        }
    }
}
