/*
 * Wraps one shared MySQL connection built from the database section of config.ini in the working
 * directory. The query, command and insert methods each reopen that connection if it is not open,
 * then run the given SQL text. getComboData fills a ComboBox through query, and getSQLDate
 * reorders dotted date text for SQL.
 */
using System;
using System.Windows.Forms;
using MySql.Data;
using MySql.Data.MySqlClient;
using System.Data;


namespace GalriFen
{
    class database
    {
     public MySqlConnection connect = new MySqlConnection();
        
     public database()
     {
       
            string configFile = System.IO.Path.Combine(Environment.CurrentDirectory, "config.ini");
            iniDosya ini = new iniDosya(configFile);
            string host, dbname, user, pass;
            host = ini.oku("database", "host");
            dbname = ini.oku("database","name");
            user = ini.oku("database","user");
            pass = ini.oku("database","pass");
         
            connect.ConnectionString = "Server=" + host + ";Database=" + dbname + ";Uid=" + user + ";Pwd=" + pass + ";Allow Zero Datetime=True;Convert Zero Datetime=True";

            try {
             // On failure the error is only shown, and the object keeps a closed connection that
             // later calls try to open again.
             connect.Open();  
           
            }
            catch(Exception ex)  {
             MessageBox.Show(ex.Message);
             }
         
       
     }

        public MySqlDataReader query(string queryText)
        {
            MySqlCommand command;
            MySqlDataReader result = null;
        
          
                command = new MySqlCommand();
                if (connect.State != ConnectionState.Open)
                {
                    connect.Open();
                }
                command.Connection = connect;
                command.CommandText = queryText;
                // The caller owns this reader and must close it before the shared connection can
                // run another command.
                result = command.ExecuteReader();

                return result;
            

        }
        public MySqlCommand command(string query)
        {
            MySqlCommand cmd = connect.CreateCommand();
            cmd.CommandText = query;
            if (connect.State != ConnectionState.Open)
            {
                connect.Open();
            }
            cmd.ExecuteNonQueryAsync();

            return cmd;
        }
        public MySqlCommand insert(string insertText)
        {
           

            MySqlCommand command = connect.CreateCommand();
            command.CommandText = insertText;
            if (connect.State != ConnectionState.Open)
            {
                connect.Open();
            }
            command.ExecuteNonQuery();
            return command;
           
       
    

        }
        /// <summary>
        /// data holds the table, then a comma-separated column list whose first column gives each
        /// item's Value and second its Text, then a clause appended after FROM.
        /// </summary>
        public void getComboData(ComboBox combo, string[] data, bool clear)
        {
            string table = data[0];
            string[] cList = data[1].Split(',');
            string selQuery = data[2];
          
            // With clear false, old items stay and another placeholder is added, and
            // FindStringExact selects the first matching one.
            if (clear)
            {
                combo.Items.Clear();
            }
          
           
            string queryText = "SELECT " + data[1] + " FROM " + table + " " + selQuery;
          
            try
            {
               MySqlDataReader res = query(queryText);
                // This placeholder with Value "0" goes in before the rows and is selected
                // afterwards, found by its Text through ToString.
                ComboboxItem q = new ComboboxItem();
                q.Value = "0";
                q.Text = "Seçiniz";
                combo.Items.Add(q);
                while (res.Read())
                {
                    q = new ComboboxItem();
                    q.Value = res[cList[0]].ToString();
                    q.Text = res[cList[1]].ToString();
                    combo.Items.Add(q);
                }
                // Closing the reader frees the connection for the next query.
                res.Close();
                combo.SelectedIndex = combo.FindStringExact("Seçiniz");

               
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
        }

        public string getSQLDate(string tarih)
        {
            string sqlTarih = null;
          
            // Keeps only the text before the first space, then reverses the dotted parts, so
            // "DD.MM.YYYY hh:mm" becomes "YYYY-MM-DD"; fewer than three dotted parts throws.
            string[] tSplit = tarih.Split(' ');
            string[] dtSplit = tSplit[0].Split('.');
            sqlTarih = dtSplit[2] + "-" + dtSplit[1] + "-" + dtSplit[0];

            return sqlTarih;
        }
    }

}
