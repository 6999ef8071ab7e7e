using renratia.HizliService;
using Microsoft.Office.Interop.Excel;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Windows.Forms;
using System;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace renratia
{
    public partial class rapor : Form
    {
        /// <summary>
        /// Static, so every rapor window shares these values, and they persist after a window
        /// closes.
        /// </summary>
        public static decimal sayac = 0;
        public static string satfirma = "";
        public static string firmaorj = "";
        public static string musn = "";
        public static string musad = "";
        public static string musso = "";

        private System.ComponentModel.IContainer components = null;
        private evvotia_db _evvotia_db = new evvotia_db();
        /// <summary>The folder the update is downloaded into: the program's own.</summary>
        private string file_path1 = System.Windows.Forms.Application.StartupPath;
        private System.Data.DataTable sirketDetay_dt, otoyedek_dt, guncel_dt, efat_seri_dt, ear_seri_dt, fatuara, firmadet_dt,
            musteridet_dt, musekle_dt, stokdetay_dt, skartivarmi_dt, stokekle_dt, satisislemkodekle_dt, islemkodekle_dt, rehbers_dt;

        public rapor()
        {
            InitializeComponent();
        }

        private void rapor_Load(object sender, System.EventArgs e)
        {
            sirketDetay_dt = _evvotia_db.sBilgileri();
        }

        /// <summary>Lists the documents of the chosen type again (as button10).</summary>
        private void btn_tamam_Click(object sender, System.EventArgs e)
        {
            button10_Click(sender, e);
        }

        /// <summary>The app type of the checked document type.</summary>
        int belgeTipi()
        {
            return radioButton3.Checked ? 1 : radioButton4.Checked ? 2 : radioButton5.Checked ? 3 : radioButton6.Checked ? 7
                : radioButton13.Checked ? 4 : radioButton14.Checked ? 5 : 0;
        }

        /// <summary>Documents already transferred to the accounts are shown green.</summary>
        void dtgbColor()
        {
            foreach (DataGridViewRow satir in dataGridView1.Rows)
            {
                if (satir.DataBoundItem is Document belge && belge.IsTransferred)
                {
                    satir.DefaultCellStyle.BackColor = System.Drawing.Color.LightGreen;
                }
            }
        }

        /// <summary>
        /// Lists the documents again (as the filter box does), once a list of them is shown: the list keeps only
        /// those that the status buttons ask for (durumda). No row is hidden, so none meets the current row.
        /// </summary>
        void ysorgu()
        {
            if (dataGridView1.DataSource is System.Collections.Generic.List<Document>)
            {
                button10_Click(dataGridView1, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Whether a document has the status that the buttons ask for: transferred or not (radioButton8,
        /// radioButton9), read or not (radioButton11, radioButton12); radioButton7 and radioButton10 ask for none.
        /// </summary>
        bool durumda(Document belge)
        {
            return radioButton8.Checked ? belge.IsTransferred : radioButton9.Checked ? !belge.IsTransferred
                : radioButton11.Checked ? belge.IsRead : radioButton12.Checked ? !belge.IsRead : true;
        }

        /// <summary>
        /// Opens the selected document: its UBL from the service goes into the fatgrup fields and its lines into
        /// dataGridView2. The other party (the seller of an incoming document, the buyer of an outgoing one) is
        /// shown under the firm card its name is mapped to (fir_ara), each line under its stock card (mab_ara,
        /// or mab_arac with the line's description); satfirma and firmaorj keep the shown and the original name.
        /// </summary>
        private void btn_fatura_veri_Click(object sender, System.EventArgs e)
        {
            if (dataGridView1.CurrentRow == null || !(dataGridView1.CurrentRow.DataBoundItem is Document secili))
            {
                return;
            }
            int tip = belgeTipi();
            HizliServiceClient client = new HizliServiceClient();
            DocumentContent dosya;
            using (new OperationContextScope(client.InnerChannel))
            {
                HttpRequestMessageProperty httpRequestProperty = new HttpRequestMessageProperty();
                httpRequestProperty.Headers.Add("Authorization", "Bearer " + evvotia_fat.tokenn);
                OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = httpRequestProperty;
                dosya = client.GetDocumentFile(tip, secili.UUID, "XML", false);
            }
            if (!dosya.IsSucceeded)
            {
                MessageBox.Show(dosya.Message);
                return;
            }
            XNamespace cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
            XNamespace cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
            XElement belge = XDocument.Parse(Encoding.UTF8.GetString(dosya.DocumentFile)).Root;
            XElement taraf = belge.Element(cac + (tip == 1 || tip == 4 ? "AccountingSupplierParty" : "AccountingCustomerParty")).Element(cac + "Party");
            XElement kisi = taraf.Element(cac + "Person");
            firmaorj = (string)taraf.Element(cac + "PartyName")?.Element(cbc + "Name")
                ?? ((string)kisi?.Element(cbc + "FirstName") + " " + (string)kisi?.Element(cbc + "FamilyName")).Trim();
            System.Data.DataTable eslesen = _evvotia_db.fir_ara(firmaorj);
            satfirma = eslesen.Rows.Count > 0 ? eslesen.Rows[0]["firadi"].ToString() : firmaorj;
            eslesen.Clear();
            XElement adres = taraf.Element(cac + "PostalAddress");
            satanvkn_txt.Text = taraf.Elements(cac + "PartyIdentification").Select(p => p.Element(cbc + "ID"))
                .Where(i => (string)i.Attribute("schemeID") == "VKN" || (string)i.Attribute("schemeID") == "TCKN").Select(i => i.Value).FirstOrDefault() ?? "";
            vergid_txt.Text = (string)taraf.Element(cac + "PartyTaxScheme")?.Element(cac + "TaxScheme")?.Element(cbc + "Name") ?? "";
            adres_txt.Text = adres == null ? "" : string.Join(" ", new[] { "StreetName", "CitySubdivisionName", "CityName" }.Select(a => (string)adres.Element(cbc + a)).Where(a => !string.IsNullOrEmpty(a)));
            telefon_txt.Text = (string)taraf.Element(cac + "Contact")?.Element(cbc + "Telephone") ?? "";
            eposta_txt.Text = (string)taraf.Element(cac + "Contact")?.Element(cbc + "ElectronicMail") ?? "";
            faturano_txt.Text = (string)belge.Element(cbc + "ID");
            starih_txt.Text = ((DateTime)belge.Element(cbc + "IssueDate")).ToString("dd.MM.yyyy");
            musn = musad = musso = "";
            ma_chk.Checked = false;
            satfirma_txt.Text = satfirma;
            // the list of firm cards comes up as the name is typed, not when the document shows it
            firma_dg.Visible = false;

            // aciklama stays the 14th column: a double click on it puts the descriptions in place of the names
            System.Data.DataTable satirlar = new System.Data.DataTable();
            foreach (string sutun in new[] { "mal_adi", "miktar", "birim", "netfiyat", "iskonto_orani", "iskonto_tutari", "kdv", "kdv_tutar", "tutar", "toplam", "para_birimi", "sira", "maladiy", "aciklama" })
            {
                satirlar.Columns.Add(sutun, sutun == "mal_adi" || sutun == "birim" || sutun == "para_birimi" || sutun == "sira" || sutun == "maladiy" || sutun == "aciklama" ? typeof(string) : typeof(decimal));
            }
            foreach (XElement satir in belge.Elements(cac + (tip == 7 ? "CreditNoteLine" : "InvoiceLine")))
            {
                XElement miktar = satir.Element(cbc + (tip == 7 ? "CreditedQuantity" : "InvoicedQuantity"));
                XElement esas = satir.Element(cac + "AllowanceCharge");
                XElement kdv = satir.Elements(cac + "TaxTotal").Elements(cac + "TaxSubtotal")
                    .FirstOrDefault(t => (string)t.Element(cac + "TaxCategory")?.Element(cac + "TaxScheme")?.Element(cbc + "TaxTypeCode") == "0015");
                string ad = (string)satir.Element(cac + "Item").Element(cbc + "Name");
                string aciklama = (string)satir.Element(cac + "Item").Element(cbc + "Description") ?? "";
                System.Data.DataTable stok = aciklama == "" ? _evvotia_db.mab_ara(ad) : _evvotia_db.mab_arac(ad, aciklama);
                string yerel = stok.Rows.Count > 0 ? stok.Rows[0]["malad"].ToString() : ad;
                stok.Clear();
                decimal tutar = Sayi(satir.Element(cbc + "LineExtensionAmount")), kdvTutar = Sayi(satir.Element(cac + "TaxTotal")?.Element(cbc + "TaxAmount"));
                string birim = (string)miktar.Attribute("unitCode");
                satirlar.Rows.Add(yerel, Sayi(miktar), birim == "C62" ? "ADET" : birim == "KGM" ? "KG" : birim == "LTR" ? "LT" : birim, Sayi(satir.Element(cac + "Price")?.Element(cbc + "PriceAmount")),
                    Sayi(esas?.Element(cbc + "MultiplierFactorNumeric")), Sayi(esas?.Element(cbc + "Amount")), Sayi(kdv?.Element(cbc + "Percent")), kdvTutar, tutar, tutar + kdvTutar,
                    (string)belge.Element(cbc + "DocumentCurrencyCode") ?? "TRY", (string)satir.Element(cbc + "ID"), ad, aciklama);
            }
            dataGridView2.DataSource = satirlar;
            fatgrup.Visible = true;
            fatgrup.BringToFront();
        }

        static decimal Sayi(XElement el)
        {
            return el == null ? 0 : decimal.Parse(el.Value, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Books an outgoing e-Fatura or e-Arşiv (radioButton4, radioButton5) as a sale, as satisislem1 books a
        /// purchase from a customer: the document is flagged AKTARILDI at the service, the buyer found by its tax
        /// number (or the customer chosen, or a new card), each line under its stock card (or a new one) written
        /// to the sales and account lines as "E-FATURADAN SATIŞ". A document already booked asks first.
        /// </summary>
        void satisislem()
        {
            fatuara = _evvotia_db.satfatuara(faturano_txt.Text);
            if (fatuara.Rows.Count > 0)
            {
                DialogResult dialogResult = MessageBox.Show(fatuara.Rows[0]["kgghalno"].ToString() + " numaralı faturanın daha önceden satış kaydı yapılmıştır. Satış işlemine devam edilsin mi?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (dialogResult == DialogResult.No)
                {
                    return;
                }
            }
            HizliServiceClient client = new HizliServiceClient();
            using (new OperationContextScope(client.InnerChannel))
            {
                HttpRequestMessageProperty httpRequestProperty = new HttpRequestMessageProperty();
                httpRequestProperty.Headers.Add("Authorization", "Bearer " + evvotia_fat.tokenn);
                OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = httpRequestProperty;
                var result = client.SetDocumentFlag(belgeTipi(), dataGridView1.CurrentRow.Cells["UUID"].Value.ToString(), "AKTARILDI", 1);
                if (!result.IsSucceeded)
                {
                    MessageBox.Show("Aktarım Başarısız.");
                    return;
                }
            }
            string tarih = starih_txt.Text == "" ? DateTime.Now.ToString() : starih_txt.Text;
            string tarih2 = tarih.Substring(6, 4) + "-" + tarih.Substring(3, 2) + "-" + tarih.Substring(0, 2);
            string musno, xmusadi, xmussoy;
            musteridet_dt = _evvotia_db.muskartiara(dataGridView1.CurrentRow.Cells["TargetIdentifier"].Value.ToString());
            if (musteridet_dt.Rows.Count > 0)
            {
                musno = musteridet_dt.Rows[0]["musno"].ToString();
                xmusadi = musteridet_dt.Rows[0]["musadi"].ToString();
                xmussoy = musteridet_dt.Rows[0]["mussoy"].ToString();
            }
            else if (musad != "")
            {
                musno = musn;
                xmusadi = musad;
                xmussoy = musso;
            }
            else
            {
                musekle_dt = _evvotia_db.muskartiekle();
                musno = musekle_dt.Rows[0]["max(rehbers)+1"].ToString();
                xmusadi = xmussoy = satfirma_txt.Text;
                _evvotia_db.musterikartiekle(musno, xmusadi, xmussoy, dataGridView1.CurrentRow.Cells["TargetIdentifier"].Value.ToString(), Convert.ToDecimal(musno));
            }
            for (int i = 0; i <= dataGridView2.Rows.Count - 2; i++)
            {
                decimal kdv = decimal.Parse(dataGridView2.Rows[i].Cells["kdv"].Value.ToString());
                string mal = dataGridView2.Rows[i].Cells["mal_adi"].Value.ToString().Replace("'", "");
                string birim = dataGridView2.Rows[i].Cells["birim"].Value.ToString();
                string stkmalkod;
                stokdetay_dt = _evvotia_db.stokkartiara(mal);
                if (stokdetay_dt.Rows.Count > 0)
                {
                    stkmalkod = stokdetay_dt.Rows[0]["malkod"].ToString();
                }
                else
                {
                    skartivarmi_dt = _evvotia_db.skartivarmi();
                    if (Convert.ToInt32(skartivarmi_dt.Rows[0][0].ToString()) == 0)
                    {
                        stkmalkod = "1";
                    }
                    else
                    {
                        stokekle_dt = _evvotia_db.stokkartiekle();
                        stkmalkod = stokekle_dt.Rows[0]["max(malkody)+1"].ToString();
                    }
                    _evvotia_db.skartekle(stkmalkod, mal, kdv, birim, stkmalkod);
                }
                if (kdv == 0 || kdv == 1 || kdv == 10 || kdv == 20)
                {
                    _evvotia_db.satisislemkod();
                    satisislemkodekle_dt = _evvotia_db.satislemkod();
                    decimal durum = decimal.Parse(satisislemkodekle_dt.Rows[0]["ccsatisno"].ToString());
                    decimal miktar = decimal.Parse(dataGridView2.Rows[i].Cells["miktar"].Value.ToString());
                    decimal toplam = decimal.Parse(dataGridView2.Rows[i].Cells["tutar"].Value.ToString()) + decimal.Parse(dataGridView2.Rows[i].Cells["kdv_tutar"].Value.ToString());
                    decimal satisbf = Math.Round(toplam / miktar, 2);
                    _evvotia_db.insertsatmal(stkmalkod, mal, musno, xmusadi, xmussoy, satisbf, miktar, birim, kdv, tarih2, durum, faturano_txt.Text, "Y", toplam, miktar, "E-FATURADAN SATIŞ", tarih2, "VADELI");
                    _evvotia_db.insertcarit(stkmalkod, mal, musno, xmusadi, xmussoy, satisbf, miktar, birim, kdv, tarih2, durum, "Y", toplam, "E-FATURADAN SATIŞ", tarih2, "VADELI", "1");
                }
                else
                {
                    MessageBox.Show("Kdv oranındaki yanlışlıktan dolayı stok ve müşteri hesaplarına kayıt yapılmamıştır!");
                }
            }
            MessageBox.Show("Bilgiler Kaydedildi.");
        }
    }
}
