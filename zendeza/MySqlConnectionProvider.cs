/*
 * Builds a MySQL connection from an ODBC data source whose name is stored in a local Access file.
 * The name comes from the first column of the first row of table alan in bag.mdb, which sits
 * beside the executable. The method looks up that name's registry entry under the current user and
 * then under the local machine, and turns its values into the connection string. The connection is
 * returned unopened, and an open satis form also receives the string and the database name.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Data.Odbc;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Management;
using System.Net.NetworkInformation;

namespace zendeza
{
    public class MySqlConnectionProvider
    {
        public MySqlConnection CreateConnection()
        {
            // Stays empty if the file, table or row is missing, which leads to the not-found
            // message below.
            string dsnAdi = "";
            MySqlConnection myconn = new MySqlConnection();
            string calisan = AppDomain.CurrentDomain.BaseDirectory;
            string mdbYolu = Path.Combine(calisan, "bag.mdb");
            string mdbBaglanti = $@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={mdbYolu};";
            string sqlSorgusu = "SELECT TOP 1 * FROM alan";


            try
            {
                using (OleDbConnection baglanti = new OleDbConnection(mdbBaglanti))
                {
                    baglanti.Open();
                    using (OleDbCommand command = new OleDbCommand(sqlSorgusu, baglanti))
                    {
                        using (OleDbDataReader reader = command.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                // Only the first column of the first row is used, and any further
                                // rows are ignored.
                                dsnAdi = reader[0].ToString();

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is shown but not rethrown, so the method goes on with an empty name.
                MessageBox.Show("1Hata: " + ex.Message, "Bağlantı Hatası", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }



            string userDSN = $@"Software\ODBC\ODBC.INI\" + dsnAdi;
            string systemDSN = $@"SOFTWARE\ODBC\ODBC.INI\" + dsnAdi;

            RegistryKey dsnKey = null;
            // The user key is checked first, so a user data source hides a system one with the
            // same name.
            dsnKey = Registry.CurrentUser.OpenSubKey(userDSN);
            if (dsnKey == null)
            {
                dsnKey = Registry.LocalMachine.OpenSubKey(systemDSN);
            }


            // an empty name would open the ODBC.INI key itself
            if (dsnKey != null && dsnAdi != "")
            {
                // A missing registry value becomes null and shows up as an empty field in the
                // string.
                string sunucu = dsnKey.GetValue("Server")?.ToString();
                string databaseal = dsnKey.GetValue("Database")?.ToString();
                string uid = dsnKey.GetValue("UID")?.ToString();
                string pwd = dsnKey.GetValue("PWD")?.ToString();
                string port = dsnKey.GetValue("PORT")?.ToString();
                string constring = $"Server={sunucu};Port={port};Database='{databaseal}';Uid='{uid}';Pwd='{pwd}';SSL Mode = Preferred;convert zero datetime=True";

                myconn.ConnectionString = constring;

                // Runs only when a form named satis is open, so that form's fields match the
                // connection just built.
                if (Application.OpenForms.Cast<Form>().Any(f => f.Name == "satis"))
                {
                    satis satisForm = (satis)Application.OpenForms["satis"];

                    satisForm.veritabani = databaseal;
                    satisForm.constring = constring;
                }

            }
            else
            {
                MessageBox.Show("Veri kaynağı bulunamadı", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


            // When the lookup fails, the connection still comes back, but without a connection
            // string set.
            return myconn;
        }
    }
}
