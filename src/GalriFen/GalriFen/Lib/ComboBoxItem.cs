/*
 * Pairs display text with any object value for list controls; ToString returns Text, so a ComboBox
 * shows and searches items by it.
 */
using System.Windows.Forms;
namespace GalriFen
{
    public class ComboboxItem
    {
        private string text;
        private object value;

        public string Text
        {
            get { return text; }

            set { text = value; }
        }

        public object Value
        {
            get{return value;}

            set {this.value = value;}
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
