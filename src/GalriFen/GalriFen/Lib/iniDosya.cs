/*
 * Looks up a key in an INI file's lines, which the constructor reads into memory, by walking them
 * in order and tracking the latest section header.
 */
using System.IO;

namespace GalriFen
{
    // Reads an INI file as kernel32's GetPrivateProfileString would; that is not there under Mono.
    class iniDosya
    {
        private string[] satirlar;

        public iniDosya(string path)
        {
            // A missing file gives no lines, so every lookup returns an empty string.
            satirlar = File.Exists(path) ? File.ReadAllLines(path) : new string[0];
        }

        public string oku(string section, string key)
        {
            string bolum = null;
            foreach (string satir in satirlar)
            {
                string s = satir.Trim();
                string[] anahtar = s.Split(new char[] { '=' }, 2);
                if (s.StartsWith("["))
                {
                    bolum = s.Trim('[', ']');
                }
                else if (anahtar.Length == 2 && bolum == section && anahtar[0].Trim() == key)
                {
                    // The first match in the section wins; lines before any header match only when
                    // section is null.
                    return anahtar[1].Trim();
                }
            }
            return "";
        }
    }
}
