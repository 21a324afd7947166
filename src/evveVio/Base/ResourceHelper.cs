/*
 * Loads embedded resources by full manifest name from the assembly that defines a given type. The
 * image helper returns null instead of throwing when the resource is missing or cannot be decoded.
 */
using System;
using System.Reflection;
using System.IO;
using System.Drawing;

namespace evveVio.Base
{
    public class ResourceHelper
    {
        public static Stream GetManifestResourceStream(Type type, string path)
        {
            return type.Assembly.GetManifestResourceStream(path);
        }


        public static Image GetManifestResourceImage(Type type, string path)
        {
            Image image = null;

            try
            {
                Stream stream = GetManifestResourceStream(type, path);
                if (stream != null)
                {
                    image = Image.FromStream(stream);
                }
            }
            catch
            {
                image = null;
            }
            return image;
        }
    }
}
