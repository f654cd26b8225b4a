using System.IO;

namespace GalriFen
{
    // Reads an INI file as kernel32's GetPrivateProfileString would; that is not there under Mono.
    class iniDosya
    {
        private string dosya;

        public iniDosya(string path)
        {
            dosya = path;
        }

        public string oku(string section, string key)
        {
            if (!File.Exists(dosya))
            {
                return "";
            }
            string bolum = null;
            foreach (string satir in File.ReadAllLines(dosya))
            {
                string s = satir.Trim();
                string[] anahtar = s.Split(new char[] { '=' }, 2);
                if (s.StartsWith("["))
                {
                    bolum = s.Trim('[', ']');
                }
                else if (anahtar.Length == 2 && bolum == section && anahtar[0].Trim() == key)
                {
                    return anahtar[1].Trim();
                }
            }
            return "";
        }
    }
}
