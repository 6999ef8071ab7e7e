/*
 * Static helpers for tests to read and change the shared database directly; each call opens its
 * own connection with the fixed connection string and closes it on return.
 */
using MySql.Data.MySqlClient;

namespace Enterprise.Tests
{
    /// <summary>The shared database (db/schema.sql) as the programs' account sees it.</summary>
    static class Veritabani
    {
        public const string Baglanti = "server=127.0.0.1;port=3306;database=enterprise;uid=enterprise;pwd=enterprise;charset=utf8mb4";

        public static object Deger(string sql, params object[] degerler)
        {
            using (var b = new MySqlConnection(Baglanti))
            {
                b.Open();
                var k = new MySqlCommand(sql, b);
                // The i-th value binds to @pi, so the SQL refers to each value by its position in
                // the call.
                for (int i = 0; i < degerler.Length; i++) k.Parameters.AddWithValue("@p" + i, degerler[i]);
                // ExecuteScalar yields the first column of the first row, or null when there is no
                // row.
                return k.ExecuteScalar();
            }
        }

        public static int Sayi(string sql, params object[] degerler) => System.Convert.ToInt32(Deger(sql, degerler));

        public static void Calistir(string sql, params object[] degerler)
        {
            using (var b = new MySqlConnection(Baglanti))
            {
                b.Open();
                var k = new MySqlCommand(sql, b);
                for (int i = 0; i < degerler.Length; i++) k.Parameters.AddWithValue("@p" + i, degerler[i]);
                k.ExecuteNonQuery();
            }
        }
    }
}
