/*
 * Caches images loaded from disk in a static table keyed by the path string, so repeated requests
 * for the same path return the same Image object. A path that does not exist returns a shared
 * placeholder, none.bmp in the startup folder.
 */
using System.Drawing;
using System.Windows.Forms;
namespace GarsaLin.Common
{
    public class ImageBufferHelper
    {
        /// <summary>
        /// Shared by all callers and never cleared. Returned images stay owned by the cache, so a
        /// caller that disposes one breaks it for every other caller.
        /// </summary>
        private static System.Collections.Hashtable _imgHash=new System.Collections.Hashtable();
        public static Image GetImageByKey(string strKey)
        {
            Image _img=null;
            // Keys are compared by exact string match, so two spellings of the same path are
            // cached separately.
            foreach (System.Collections.DictionaryEntry _entry in _imgHash)
            {
                if ((string)_entry.Key == strKey)
                {
                    _img = (Image)_entry.Value;
                    break;
                }
            }
            if (_img == null)
            {
                if (System.IO.File.Exists(strKey))
                {
                    // The image is cached under the key as given, not under the separator-adjusted
                    // path.
                    _img=Image.FromFile(strKey.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                    _imgHash.Add(strKey, _img);
                }
                else {
                    // A missing path is never cached itself, so File.Exists runs again on each
                    // request for it; the placeholder is loaded once and reused.
                    string _key = System.IO.Path.Combine(Application.StartupPath, "images", "ToolImage", "none.bmp");
                    if (_imgHash.ContainsKey(_key))
                    {
                        _img = (Image)_imgHash[_key];
                    }
                    else {
                        _img = Image.FromFile(_key);
                        _imgHash.Add(_key, _img);
                    }
                }
                
            }
            return _img;
        }
    }
}
