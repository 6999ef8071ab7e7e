/*
 * Opens the evvotia_fat main window and checks what its login to the integrator service leaves
 * behind: the status label, the static token and the invoice list. With a wrong password, it
 * checks that every action needing the login is refused. The token lives in static fields of
 * evvotia_fat and ServiceAuthorization, so the constructor clears both and each test starts as a
 * fresh program start would. One test then calls the service client directly with the token the
 * window obtained.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Windows.Forms;
using renratia;
using renratia.HizliService;
using Xunit;
using static Enterprise.Tests.FormYardimci;
using static Enterprise.Tests.Veritabani;

namespace Enterprise.Tests.renratia
{
    /// <summary>The main window as Program creates it, logging in to the integrator stand-in.</summary>
    [Collection("veritabani")]
    public class EvvotiaFatTests
    {
        public EvvotiaFatTests()
        {
            BagMdbKur();
            // a new start of the program: no token yet
            evvotia_fat.tokenn = "";
            // jsonToken is private and static, so only reflection can clear it; otherwise the
            // previous test's value would stay in the process.
            typeof(ServiceAuthorization).GetField("jsonToken", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        }

        /// <summary>
        /// Runs the action while the form is still shown, then disposes the form, and returns the
        /// text of the message box raised while showing it.
        /// </summary>
        static string AnaPencereIle(Action<evvotia_fat> is_)
        {
            string mesaj = null;
            Sta(() =>
            {
                using (var form = new evvotia_fat())
                {
                    mesaj = MesajiKapat(form.Show);
                    is_(form);
                }
            });
            return mesaj;
        }

        [Fact]
        public void Giris_kabul_edilir_ve_faturalar_listelenir()
        {
            AnaPencereIle(f =>
            {
                Assert.StartsWith("Entegratöre giriş yapıldı", Alan<Label>(f, "durumLbl").Text);
                Assert.NotEqual("", evvotia_fat.tokenn);
                var liste = (DataTable)Alan<DataGridView>(f, "faturalar_dg").DataSource;
                // There is one list row per distinct fatno, so the grid is expected to hold the
                // invoices, not their lines.
                Assert.Equal(Sayi("select count(distinct fatno) from fatura"), liste.Rows.Count);
            });
        }

        [Fact]
        public void Yanlis_parola_mesajla_reddedilir_ve_entegrator_formu_acilmaz()
        {
            // Every company's password is replaced here and restored in the finally block,
            // whatever the test does.
            Calistir("update efat_sirket set efat_parola='yanlis'");
            try
            {
                var mesaj = AnaPencereIle(f =>
                {
                    Assert.Equal("Entegratör girişi reddedildi", Alan<Label>(f, "durumLbl").Text);
                    Assert.Equal("", evvotia_fat.tokenn);
                    // an invoice or a bill opened after that: the main window says why and opens no form
                    var dg = Alan<DataGridView>(f, "faturalar_dg");
                    // The grid handler is private, so Cagir invokes it by name; the text it shows
                    // must begin with the refusal prefix.
                    Assert.StartsWith("Entegratör girişi reddedildi: ", MesajiKapat(() => Cagir(f, "faturalar_dg_CellDoubleClick", dg, new DataGridViewCellEventArgs(0, 0))));
                    Assert.StartsWith("Entegratör girişi reddedildi: ", MesajiKapat(() => Olay(Alan<Button>(f, "adisyonBtn"), "OnClick", EventArgs.Empty)));
                    // Only the main window is open, so neither path opened a form.
                    Assert.Equal(new Form[] { f }, Application.OpenForms.Cast<Form>());
                });
                Assert.StartsWith("Entegratör girişi başarısız", mesaj);
            }
            finally
            {
                Calistir("update efat_sirket set efat_parola='ornekparola'");
            }
        }

        [Fact]
        public void Bildirilenler_yalniz_gonderilmis_faturalari_listeler()
        {
            // Marking invoice 1 as sent gives the filter at least one row to show.
            Calistir("update fatura set efat_ears='ef' where fatno='1'");
            try
            {
                AnaPencereIle(f =>
                {
                    Alan<RadioButton>(f, "bildirilenlerRb").Checked = true;
                    var liste = (DataTable)Alan<DataGridView>(f, "faturalar_dg").DataSource;
                    Assert.All(liste.Rows.Cast<DataRow>(), r => Assert.Contains(r["efat_ears"].ToString(), new[] { "ea", "ef" }));
                    Assert.Contains(liste.Rows.Cast<DataRow>(), r => r["fatno"].ToString() == "1");
                });
            }
            finally
            {
                Calistir("update fatura set efat_ears='' where fatno='1'");
            }
        }

        [Fact]
        public void Servis_istemcisi_belirtecle_gonderir_listeler_ve_dosyayi_okur()
        {
            AnaPencereIle(f => { });
            var istemci = new HizliServiceClient();
            // Headers added to OutgoingMessageProperties apply to calls made inside this scope, so
            // each request below carries the bearer token.
            using (new OperationContextScope(istemci.InnerChannel))
            {
                var baslik = new HttpRequestMessageProperty();
                baslik.Headers.Add("Authorization", "Bearer " + evvotia_fat.tokenn);
                OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = baslik;
                string uuid = Guid.NewGuid().ToString();
                global::renratia.ResponseMessage[] sonuc = istemci.SendDocument(new[] { new InputDocument { AppType = 3, DestinationIdentifier = "11111111111", DocumentDate = "2026-12-14", DocumentId = "TST2026000000001", DocumentUUID = uuid, XmlContent = "<Invoice><ID schemeID=\"VKN\">1234567801</ID><PayableAmount>12.5</PayableAmount></Invoice>" } });
                Assert.True(sonuc[0].IsSucceeded);
                // The document is read back by its UUID, and its PayableAmount must match the one
                // in the XML.
                var liste = istemci.GetDocumentListGUID(3, new[] { uuid });
                Assert.Equal(12.5m, liste.documents.Single().PayableAmount);
                Assert.Contains("TST2026000000001", System.Text.Encoding.UTF8.GetString(istemci.GetDocumentFile(3, uuid, "PDF", false).DocumentFile));
                // the same UUID again, not as an update, is refused
                Assert.False(istemci.SendDocument(new[] { new InputDocument { AppType = 3, DocumentUUID = uuid, XmlContent = "<Invoice/>" } })[0].IsSucceeded);
            }
        }
    }
}
