/*
 * Holds a string value with its display text; ToString returns Text, which is what a ListBox shows
 * for each item added to it.
 */
using System.Windows.Forms;

namespace GalriFen
{
    public class ListBoxItem
    {
        private string value;
        private string text;

        public string Value
        {
            get { return value; }

            set { this.value = value; }
        }

        public string Text
        {
            get { return text; }

            set { text = value; }
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
