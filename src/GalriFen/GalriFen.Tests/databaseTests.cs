/*
 * Checks the database class against a live MySQL server, and checks the item and INI helpers on
 * their own. Each database test starts from tablo, which drops and recreates the deneme table.
 * Because of that, auto-increment ids restart at 1 and no test sees another test's rows.
 */
using System.Data;
using System.IO;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

namespace GalriFen
{
    public class databaseTests
    {
        private database tablo()
        {
            database db = new database();
            db.command("DROP TABLE IF EXISTS deneme");
            db.command("CREATE TABLE deneme (id INT AUTO_INCREMENT PRIMARY KEY, marka VARCHAR(50))");
            return db;
        }

        [Fact]
        public void commandInsertQuery()
        {
            database db = tablo();
            Assert.Equal(ConnectionState.Open, db.connect.State);
            // LastInsertedId is only checked to grow, not for its exact value.
            long ilk = db.insert("INSERT INTO deneme (marka) VALUES ('Fiat')").LastInsertedId;
            Assert.True(db.insert("INSERT INTO deneme (marka) VALUES ('Opel')").LastInsertedId > ilk);
            MySqlDataReader res = db.query("SELECT marka FROM deneme ORDER BY id");
            res.Read();
            Assert.Equal("Fiat", res["marka"]);
            res.Read();
            Assert.Equal("Opel", res["marka"]);
            Assert.False(res.Read());
        }

        [Fact]
        public void getComboData()
        {
            database db = tablo();
            db.insert("INSERT INTO deneme (marka) VALUES ('Fiat'), ('Opel')");
            ComboBox combo = new ComboBox();
            combo.Items.Add("eski");
            db.getComboData(combo, new string[] { "deneme", "id,marka", "ORDER BY marka DESC" }, false);
            // The expected values are pairs of shown text and value, and item 0 is left out. The
            // loop maps i=1 to Seçiniz/0, i=2 to Opel/2 and i=3 to Fiat/1.
            string[] beklenen = { "Seçiniz", "0", "Opel", "2", "Fiat", "1" };
            // With false the older "eski" item is expected to stay, so one old item, the
            // placeholder and two rows make 4.
            Assert.Equal(4, combo.Items.Count);
            for (int i = 1; i < 4; i++)
            {
                Assert.Equal(beklenen[2 * i - 2], combo.GetItemText(combo.Items[i]));
                Assert.Equal(beklenen[2 * i - 1], ((ComboboxItem)combo.Items[i]).Value);
            }
            Assert.Equal(1, combo.SelectedIndex);
            // With true the list is expected to hold only the placeholder and the one row that
            // WHERE id = 2 selects.
            db.getComboData(combo, new string[] { "deneme", "id,marka", "WHERE id = 2" }, true);
            Assert.Equal(2, combo.Items.Count);
            Assert.Equal("Seçiniz", combo.Text);
        }

        [Fact]
        public void getSQLDate()
        {
            database db = new database();
            Assert.Equal("2024-02-01", db.getSQLDate("01.02.2024"));
            // A time after the date is expected to be dropped.
            Assert.Equal("2025-03-15", db.getSQLDate("15.03.2025 10:00"));
        }
    }

    public class ItemTests
    {
        [Fact]
        public void showsTextKeepsValue()
        {
            ListBox list = new ListBox();
            list.Items.Add(new ListBoxItem { Value = "7", Text = "Fiat" });
            Assert.Equal("Fiat", list.GetItemText(list.Items[0]));
            Assert.Equal("7", ((ListBoxItem)list.Items[0]).Value);
            ComboBox combo = new ComboBox();
            combo.Items.Add(new ComboboxItem { Value = 8, Text = "Opel" });
            Assert.Equal("Opel", combo.GetItemText(combo.Items[0]));
            Assert.Equal(8, ((ComboboxItem)combo.Items[0]).Value);
        }

        [Fact]
        public void okuTakesKeyFromNamedSection()
        {
            string dosya = Path.GetTempFileName();
            // host appears in both sections, and under database it has spaces round the '='. The
            // test therefore checks both section filtering and trimming.
            File.WriteAllText(dosya, "[eski]\nhost=uzak\n[database]\nname=galrifen\nhost = yerel\n");
            Assert.Equal("yerel", new iniDosya(dosya).oku("database", "host"));
        }
    }
}
