/*
 * Creates the arac table if it is missing and stores one row per argument. It then lists the rows
 * twice, once through getComboData into a ComboBox and once through a raw query into a ListBox,
 * printing each item's value and shown text.
 */
using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace GalriFen
{
    // Uses the Lib as a GalriFen form does; each argument is marka=dd.MM.yyyy[ time].
    class Program
    {
        static void Main(string[] args)
        {
            database db = new database();
            db.command("CREATE TABLE IF NOT EXISTS arac (id INT AUTO_INCREMENT PRIMARY KEY, marka VARCHAR(50), tarih DATE)");
            foreach (string arg in args)
            {
                // Splitting into at most two parts keeps any later '=' in the date part; an
                // argument with no '=' leaves one part and throws at arac[1].
                string[] arac = arg.Split(new char[] { '=' }, 2);
                MySqlCommand ekle = new MySqlCommand("INSERT INTO arac (marka, tarih) VALUES (@marka, @tarih)", db.connect);
                ekle.Parameters.AddWithValue("@marka", arac[0]);
                // getSQLDate turns 15.03.2025 into 2025-03-15, the form a DATE column accepts.
                ekle.Parameters.AddWithValue("@tarih", db.getSQLDate(arac[1]));
                ekle.ExecuteNonQuery();
            }

            ComboBox combo = new ComboBox();
            db.getComboData(combo, new string[] { "arac", "id,marka", "ORDER BY marka" }, true);
            foreach (ComboboxItem q in combo.Items)
            {
                Console.WriteLine(q.Value + " " + combo.GetItemText(q));
            }

            ListBox list = new ListBox();
            MySqlDataReader res = db.query("SELECT id, marka, tarih FROM arac");
            while (res.Read())
            {
                list.Items.Add(new ListBoxItem { Value = res["id"].ToString(), Text = res["marka"] + " " + res.GetDateTime("tarih").ToString("dd.MM.yyyy") });
            }
            // Closing the reader frees the connection, since MySql Connector allows only one open
            // reader per connection.
            res.Close();
            foreach (ListBoxItem l in list.Items)
            {
                Console.WriteLine(l.Value + " " + list.GetItemText(l));
            }
        }
    }
}
