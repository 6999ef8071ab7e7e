/*
 * Books purchase invoices from an e-invoice web service into local database tables, and runs the
 * form's other calls to that service: document lists, GUID search, recipient lookups, rejection
 * responses and last-invoice queries. Each service call builds a new HizliServiceClient, opens an
 * OperationContextScope on its channel and attaches a Bearer header from evvotia_fat.tokenn, so
 * the header travels only with calls made inside that scope. Saving reads the selected document
 * from dataGridView1 and its invoice lines from dataGridView2. It flags the document as
 * "AKTARILDI" on the service first and writes local rows only when that flag succeeds. Records go
 * through the form's _evvotia_db object into shared DataTable fields such as fatuara, stokdetay_dt
 * and islemkodekle_dt, which each step overwrites. Only button5_Click_1 and button7_Click catch
 * exceptions; in the other handlers a parse or service error propagates out.
 */
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QRCoder;
using System.Net.Http;
using System.Net.Http.Headers;
using System.ServiceModel;
using renratia.HizliService;
using System.ServiceModel.Channels;
using static System.Net.Mime.MediaTypeNames;
using static renratia.rapor;
using System.Text.RegularExpressions;
using System.Net;
using System.Drawing.Drawing2D;

namespace renratia
{
    public partial class rapor : Form
    {
        /// <summary>
        /// Books the selected document as a purchase from a customer. After an optional duplicate
        /// warning it flags the document on the service, then resolves or creates the customer
        /// card. Finally it writes four records for every invoice line whose VAT rate is accepted.
        /// No database write happens unless the flag call succeeds.
        /// </summary>
        void satisislem1()
        {
            // A non-empty result from satfatuara means this invoice number was booked before; the
            // user may still continue, so a second booking is possible after answering Yes.
            fatuara = _evvotia_db.satfatuara(faturano_txt.Text);
            if (fatuara.Rows.Count > 0)
            {
                DialogResult dialogResult = MessageBox.Show(fatuara.Rows[0]["kgghalno"].ToString() + " numaralı faturanın daha önceden alış kaydı yapılmıştır. Alış işlemine devam edilsin mi?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                if (dialogResult == DialogResult.No)
                {
                    return;
                }
            }
            string grub; string barkod;

            decimal stks1; decimal stks2; decimal stks3;

            stks1 = decimal.Parse("0");
            stks2 = decimal.Parse("0");
            stks3 = decimal.Parse("0");
            grub = "";
            barkod = "";
            decimal kdv;
            kdv = decimal.Parse("0");
            decimal itstok; decimal itmaliyet;
            itstok = decimal.Parse("0");
            itmaliyet = decimal.Parse("0");
            // The first checked button in the order radioButton3, 4, 5, 6 gives 1, 2, 3 or 7; with
            // none checked tip is 0. The same number is sent to SetDocumentFlag.
            int tip = radioButton3.Checked ? 1 : radioButton4.Checked ? 2 : radioButton5.Checked ? 3 : radioButton6.Checked ? 7 : 0;
            HizliServiceClient client = new HizliServiceClient();
            // Inside this scope OperationContext.Current belongs to this client's channel, so the
            // header property set below applies only to calls made before the block ends;
            // SetDocumentFlag must stay inside it.
            using (new OperationContextScope(client.InnerChannel))
            {
                String id1 = "";
                // Reads from the selected row of dataGridView1; with no current row, CurrentRow is
                // null and this line throws before anything is sent.
                id1 = dataGridView1.CurrentRow.Cells["IssueDate"].Value.ToString();
                HttpRequestMessageProperty httpRequestProperty = new HttpRequestMessageProperty();
                httpRequestProperty.Headers.Add("Authorization", "Bearer " + evvotia_fat.tokenn);
                httpRequestProperty.Headers.Add("IssueDate", id1);
                // The bearer token comes from evvotia_fat.tokenn. IssueDate comes from the
                // selected document row.
                OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = httpRequestProperty;
                // The flag is set before any local write, and its IsSucceeded value gates the
                // whole booking below; a failed flag leaves the database untouched and only shows
                // "Aktarım Başarısız".
                var result = client.SetDocumentFlag(tip, dataGridView1.CurrentRow.Cells["UUID"].Value.ToString(), "AKTARILDI", 1);

                decimal durum; decimal malgrno;
                string tarih; string tarih2;
                decimal iskonto;


                iskonto = decimal.Parse("0");
                // An empty date box falls back to the current time as text, formatted by the
                // current culture.
                if (starih_txt.Text == "")
                    tarih = DateTime.Now.ToString();
                else
                    tarih = starih_txt.Text;

                // Reorders a day-first text into year-month-day by fixed positions (day at 0–1,
                // month at 3–4, year at 6–9): "05.03.2024 14:30" gives "2024-03-05". Text shorter
                // than ten characters throws here.
                tarih2 = tarih.Substring(6, 4) + "-" + tarih.Substring(3, 2) + "-" + tarih.Substring(0, 2);
                string firmakod = "";
                string firadi = dataGridView1.CurrentRow.Cells["TargetTitle"].Value.ToString();

                string xmuskod = "";
                string xmusadi = "";
                // With no preselected customer (musad empty) the name defaults to the document's
                // TargetTitle; a found card further down replaces it.
                if (musad == "")
                {

                    xmuskod = "";
                    xmusadi = dataGridView1.CurrentRow.Cells["TargetTitle"].Value.ToString();
                }
                if (firadi.Length >= 225)
                {
                    firadi = firadi.Substring(0, 224);
                }
                if (result.IsSucceeded)
                {
                    // The customer is matched on the document's TargetIdentifier value, and only
                    // the first returned row is used: musno becomes firmakod, musadi the name and
                    // mussoy goes into xmuskod.
                    musteridet_dt = _evvotia_db.muskartiara(dataGridView1.CurrentRow.Cells["TargetIdentifier"].Value.ToString()); ;
                    if (musteridet_dt.Rows.Count > 0)
                    {
                        firmakod = musteridet_dt.Rows[0]["musno"].ToString();
                        xmusadi = musteridet_dt.Rows[0]["musadi"].ToString();
                        xmuskod = musteridet_dt.Rows[0]["mussoy"].ToString();
                    }
                    else
                    {

                        // The phone box is cleared whenever no customer card matches.
                        telefon_txt.Text = "";

                        // With no preselected customer a new card is created; muskartiekle returns
                        // the next number as max(rehbers)+1 (highest 41 gives 42), used both as
                        // the code text and as the decimal mno. Otherwise the preselected musad,
                        // musso and musn are used and no card is written.
                        if (musad == "")
                        {
                            musekle_dt = _evvotia_db.muskartiekle();
                            firmakod = musekle_dt.Rows[0]["max(rehbers)+1"].ToString();
                            decimal mno = Convert.ToDecimal(firmakod);
                            xmusadi = satfirma_txt.Text;
                            xmuskod = satfirma_txt.Text;
                            _evvotia_db.musterikartiekle(firmakod, xmusadi, xmuskod, dataGridView1.CurrentRow.Cells["TargetIdentifier"].Value.ToString(), mno);
                        }
                        else
                        {
                            xmusadi = musad;
                            xmuskod = musso;
                            firmakod = musn;
                        }
                    }


                    // The loop runs to Count-2, so the last row of dataGridView2 is never booked;
                    // with one line plus that last row, only index 0 is read.
                    for (int i = 0; i <= dataGridView2.Rows.Count - 2; i++)
                    {
                        // kdv is declared outside the loop: a zero rate sets it to 0 for this
                        // line, as the booking path below does.
                        if (decimal.Parse(dataGridView2.Rows[i].Cells["kdv"].Value.ToString()) != 0)
                            kdv = decimal.Parse(dataGridView2.Rows[i].Cells["kdv"].Value.ToString());
                        else
                            kdv = 0;
                        string xmalatis = "";
                        xmalatis = dataGridView2.Rows[i].Cells["mal_adi"].Value.ToString();
                        // Apostrophes are stripped before the name is used for the stock lookup
                        // and stored, so "Ali'nin" is searched and saved as "Alinin".
                        xmalatis = xmalatis.Replace("'", "");

                        // The stock card is looked up by the cleaned item name; only the first
                        // matching row supplies group, code, barcode and s1 to s3.
                        stokdetay_dt = _evvotia_db.stokkartiara(xmalatis);
                        string stkmalkod;
                        // grub, barkod and s1 to s3 are declared outside the loop. A line whose
                        // item has no stock card starts them empty, so it carries nothing over
                        // from the last matched line.
                        if (stokdetay_dt.Rows.Count > 0)
                        {
                            grub = stokdetay_dt.Rows[0]["grub"].ToString();
                            stkmalkod = stokdetay_dt.Rows[0]["malkod"].ToString();
                            barkod = stokdetay_dt.Rows[0]["barkod"].ToString();
                            stks1 = decimal.Parse(stokdetay_dt.Rows[0]["s1"].ToString());
                            stks2 = decimal.Parse(stokdetay_dt.Rows[0]["s2"].ToString());
                            stks3 = decimal.Parse(stokdetay_dt.Rows[0]["s3"].ToString());
                        }
                        else
                        {
                            grub = "";
                            barkod = "";
                            stks1 = 0;
                            stks2 = 0;
                            stks3 = 0;

                            int malkody;
                            int sayac = 0;
                            // The first cell of skartivarmi is read as a count; zero gives code 1.
                            // Otherwise stokkartiekle returns max(malkody)+1, so a highest code of
                            // 57 gives "58". The same value serves as the text code and as
                            // malkody.
                            skartivarmi_dt = _evvotia_db.skartivarmi();
                            sayac = Convert.ToInt32(skartivarmi_dt.Rows[0][0].ToString());
                            if (Convert.ToInt32(skartivarmi_dt.Rows[0][0].ToString()) == 0)
                            {
                                malkody = 1;
                                stkmalkod = "1";
                            }
                            else
                            {
                                stokekle_dt = _evvotia_db.stokkartiekle();
                                stkmalkod = stokekle_dt.Rows[0]["max(malkody)+1"].ToString();
                                malkody = Convert.ToInt32(stkmalkod);
                            }


                            // The new stock card takes this line's VAT rate and unit, and it is
                            // written even if the rate is later rejected below.
                            _evvotia_db.skartekle(stkmalkod, xmalatis, kdv, dataGridView2.Rows[i].Cells["birim"].Value.ToString(), malkody.ToString());

                        }
                        // Only rates 0, 1, 10 and 20 are booked; any other rate skips all four
                        // inserts for this line, but the loop continues and the final "Bilgiler
                        // Kaydedildi" still appears.
                        if (kdv == 0 || kdv == 1 || kdv == 10 || kdv == 20)
                        {
                            // satisislemkod is called before satislemkod reads ccsatisno, and that
                            // value becomes durum on this line's customer records.
                            _evvotia_db.satisislemkod();
                            satisislemkodekle_dt = _evvotia_db.satislemkod();

                            durum = decimal.Parse(satisislemkodekle_dt.Rows[0]["ccsatisno"].ToString());

                            // Gross line total: net amount plus VAT amount, e.g. 100 + 20 = 120.
                            decimal toplam = decimal.Parse(dataGridView2.Rows[i].Cells["tutar"].Value.ToString()) + decimal.Parse(dataGridView2.Rows[i].Cells["kdv_tutar"].Value.ToString());

                            // Unit cost rounded to two places: 120 / 3 gives 40.00, 100 / 3 gives
                            // 33.33. A quantity of 0 makes the decimal division throw
                            // DivideByZeroException.
                            decimal alimbf = Math.Round(toplam / decimal.Parse(dataGridView2.Rows[i].Cells["miktar"].Value.ToString()), 2);

                            decimal satisfiyat = decimal.Parse(dataGridView2.Rows[i].Cells["netfiyat"].Value.ToString());

                            // sskodekle(1) runs before islemkod, whose count(malgrno) value tags
                            // this line's stock records.
                            _evvotia_db.sskodekle(decimal.Parse("1"));
                            islemkodekle_dt = _evvotia_db.islemkod();

                            malgrno = decimal.Parse(islemkodekle_dt.Rows[0]["count(malgrno)"].ToString());

                            // The two customer-side records carry the total as a negative amount
                            // (-120 for a 120 line) with "VADELI", while the two stock-side
                            // records below carry it as positive.
                            _evvotia_db.insertsatmal(stkmalkod, xmalatis, firmakod, xmusadi, xmuskod, alimbf, iskonto, dataGridView2.Rows[i].Cells["birim"].Value.ToString(), kdv, tarih2, durum, faturano_txt.Text, "Y", -toplam, decimal.Parse(dataGridView2.Rows[i].Cells["miktar"].Value.ToString()), "MÜŞTERİDEN ALIŞ", tarih2, "VADELI");
                            _evvotia_db.insertcarit(stkmalkod, xmalatis, firmakod, xmusadi, xmuskod, alimbf, iskonto, dataGridView2.Rows[i].Cells["birim"].Value.ToString(), kdv, tarih2, durum, "Y", -toplam, "MÜŞTERİDEN ALIŞ", tarih2, "VADELI", "1");

                            // Stock records take the party name from satfirma_txt, not the
                            // resolved customer name, and itstok and itmaliyet are always 0 on
                            // this path.
                            _evvotia_db.insertalmal(stkmalkod, xmalatis, satfirma_txt.Text, satisfiyat, decimal.Parse(dataGridView2.Rows[i].Cells["miktar"].Value.ToString()), dataGridView2.Rows[i].Cells["birim"].Value.ToString(), kdv, tarih2, malgrno, faturano_txt.Text, itstok, itmaliyet, "Y", toplam, decimal.Parse(dataGridView2.Rows[i].Cells["miktar"].Value.ToString()), "MÜŞTERİDEN ALIŞ", tarih2, grub, stks1, stks2, stks3, barkod); ;
                            _evvotia_db.insertmalbilg(stkmalkod, xmalatis, satfirma_txt.Text, satisfiyat, decimal.Parse(dataGridView2.Rows[i].Cells["miktar"].Value.ToString()), dataGridView2.Rows[i].Cells["birim"].Value.ToString(), kdv, tarih2, malgrno, faturano_txt.Text, "Y", toplam, decimal.Parse(dataGridView2.Rows[i].Cells["miktar"].Value.ToString()), "MÜŞTERİDEN ALIŞ", tarih2, alimbf, grub, stks1, stks2, stks3, barkod);
                        }
                        else
                        {
                            MessageBox.Show("Kdv oranındaki yanlışlıktan dolayı stok ve müşteri hesaplarına kayıt yapılmamıştır!");
                        }
                    }
                    // Shown once after the loop, whether or not any line was skipped for its VAT
                    // rate.
                    MessageBox.Show("Bilgiler Kaydedildi.");

                }
                else
                    MessageBox.Show("Aktarım Başarısız.");
            }
        }

        /// <summary>
        /// ma_chk routes to the customer purchase in satisislem1; radioButton4 or radioButton5
        /// routes to satisislem; every other case runs the e-invoice purchase below.
        /// </summary>
        private void kaydet_btn_Click(object sender, EventArgs e)
        {
            if (ma_chk.Checked == true)
            {
                satisislem1();

            }
            else
            {
                if (radioButton4.Checked || radioButton5.Checked)
                {
                    satisislem();
                }
                else
                {
                    // Duplicate check by invoice number against fatuara; answering No stops before
                    // any service call.
                    fatuara = _evvotia_db.fatuara(faturano_txt.Text);
                    if (fatuara.Rows.Count > 0)
                    {
                        DialogResult dialogResult = MessageBox.Show(fatuara.Rows[0]["faturano"].ToString() + " numaralı faturanın daha önceden alışı yapılmıştır. Alış işlemine devam edilsin mi?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                        if (dialogResult == DialogResult.No)
                        {
                            return;
                        }
                    }
                    int tip = radioButton3.Checked ? 1 : radioButton4.Checked ? 2 : radioButton5.Checked ? 3 : radioButton6.Checked ? 7 : 0;
                    // radioButton4 and radioButton5 were handled above, so tip here is 1, 7 or 0,
                    // and only 1 (radioButton3) does anything after the duplicate prompt.
                    if (tip == 1)
                    {
                        HizliServiceClient client = new HizliServiceClient();
                        using (new OperationContextScope(client.InnerChannel))
                        {
                            String id1 = "";
                            id1 = dataGridView1.CurrentRow.Cells["IssueDate"].Value.ToString();
                            HttpRequestMessageProperty httpRequestProperty = new HttpRequestMessageProperty();
                            httpRequestProperty.Headers.Add("Authorization", "Bearer " + evvotia_fat.tokenn);
                            httpRequestProperty.Headers.Add("IssueDate", id1);
                            OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = httpRequestProperty;
                            var result = client.SetDocumentFlag(tip, dataGridView1.CurrentRow.Cells["UUID"].Value.ToString(), "AKTARILDI", 1);

                            // The service message is shown at once on failure; the IsSucceeded
                            // check below then also shows "Aktarım Başarısız", so the user sees
                            // two messages.
                            if (!result.IsSucceeded)
                            {
                                MessageBox.Show(result.Message);
                            }

                            decimal itstok; decimal itmaliyet;
                            itstok = decimal.Parse("0");
                            itmaliyet = decimal.Parse("0");

                            decimal malgrno;

                            string tarih2;
                            string tarih;
                           
                            if (starih_txt.Text == "")
                                tarih = DateTime.Now.ToString();
                            else
                                tarih = starih_txt.Text;

                            // Same fixed-position conversion as in satisislem1: "05.03.2024" gives
                            // "2024-03-05".
                            tarih2 = tarih.Substring(6, 4) + "-" + tarih.Substring(3, 2) + "-" + tarih.Substring(0, 2);
                    
                            string firmakod = "";

                            string xfirma = satfirma_txt.Text;
                            // A supplier name of 125 or more characters is cut to its first 124.
                            // The short form is used for the card lookup and as the party name on
                            // stock rows; a new card still gets the full text from satfirma_txt.
                            if (xfirma.Length >= 125)
                            {
                                xfirma = xfirma.Substring(0, 124);
                            }
                            if (result.IsSucceeded)
                            {
                                // Only the first matching firm card is used, and its stored firadi
                                // replaces the typed name for the stock rows.
                                firmadet_dt = _evvotia_db.firmakartiara(xfirma);
                                if (firmadet_dt.Rows.Count > 0)
                                {
                                    firmakod = firmadet_dt.Rows[0]["firmakod"].ToString();
                                    xfirma = firmadet_dt.Rows[0]["firadi"].ToString();
                                }
                                else
                                {

                                    string phone = telefon_txt.Text;

                                    // Keeps only the digit runs; an unbroken 10- or 11-digit
                                    // number is kept whole.
                                    string[] parts = Regex.Split(phone, @"\D+");
                                    string bicimli = "";
                                    string rakamlar = "";
                                    // Parts that fail Int64.TryParse are dropped: the empty part
                                    // before a leading separator, and any digit run longer than 19
                                    // digits. "(212) 555 12 34" joins to "2125551234", ten digits.
                                    foreach (string parca in parts)
                                    {
                                        long i;
                                        if (Int64.TryParse(parca, out i))
                                        {
                                            rakamlar += parca;
                                        }
                                    }
                                    // Ten digits get a leading "0-", so 1234567890 becomes
                                    // "0-123-456 78 90". Eleven digits keep their own first digit,
                                    // so 01234567890 gives the same text. Any other length leaves
                                    // bicimli empty, and the phone box is cleared.
                                    if (rakamlar.Length == 10)
                                    {
                                        bicimli = "0-";
                                        for (int sira = 0; sira <= rakamlar.Length - 1; sira++)
                                        {
                                            if (sira == 3) bicimli += "-";
                                            if (sira == 6 || sira == 8) bicimli += " ";
                                            bicimli += rakamlar.Substring(sira, 1);
                                        }
                                    }
                                    if (rakamlar.Length == 11)
                                    {
                                        for (int sira = 0; sira <= rakamlar.Length - 1; sira++)
                                        {
                                            if (sira == 1 || sira == 4) bicimli += "-";
                                            if (sira == 7 || sira == 9) bicimli += " ";
                                            bicimli += rakamlar.Substring(sira, 1);
                                        }
                                    }
                                    // The formatted number is written back to the box and from
                                    // there saved on the new firm card.
                                    telefon_txt.Text = bicimli;
                                    double mno = 0;
                                    // rehbers is called before rehberss, whose first cell becomes
                                    // mno, the number passed to firmakartiekle.
                                    _evvotia_db.rehbers();
                                    rehbers_dt = _evvotia_db.rehberss();
                                    mno = Convert.ToDouble(rehbers_dt.Rows[0][0]);

                                    // A tax number of at least three characters gives the code as
                                    // the name's first two characters plus the number's first
                                    // three: "ABC Ltd" and "1234567890" give "AB123". This branch
                                    // needs a name of at least two characters, or Substring
                                    // throws.
                                    if (satanvkn_txt.Text.Length >= 3)
                                    {
                                        firmakod = satfirma_txt.Text.Substring(0, 2) + satanvkn_txt.Text.Substring(0, 3);
                                        _evvotia_db.firmakartiekle(firmakod, satfirma_txt.Text, satanvkn_txt.Text, vergid_txt.Text, "E-FATURA", adres_txt.Text, eposta_txt.Text, telefon_txt.Text, mno);
                                    }
                                    else
                                    {
                                        // Without a usable tax number the code is the name's first
                                        // three characters, or the whole name when it is shorter
                                        // than three.
                                        if(satfirma_txt.Text.Length >= 3) {
                                            firmakod = satfirma_txt.Text.Substring(0, 3);
                                            _evvotia_db.firmakartiekle(firmakod, satfirma_txt.Text, satanvkn_txt.Text, vergid_txt.Text, "E-FATURA", adres_txt.Text, eposta_txt.Text, telefon_txt.Text, mno);
                                        }
                                        else
                                        {
                                            firmakod = satfirma_txt.Text;
                                            _evvotia_db.firmakartiekle(firmakod, satfirma_txt.Text, satanvkn_txt.Text, vergid_txt.Text, "E-FATURA", adres_txt.Text, eposta_txt.Text, telefon_txt.Text, mno);
                                        }
                                    }
                                }
                                // Unlike satisislem1, the group, barcode and s1 to s3 values are
                                // declared inside this loop, so each line starts from empty and
                                // zero.
                                for (int i = 0; i <= dataGridView2.Rows.Count - 2; i++)
                                {
                                    decimal kdv;
                                    if (decimal.Parse(dataGridView2.Rows[i].Cells["kdv"].Value.ToString()) != 0)
                                        kdv = decimal.Parse(dataGridView2.Rows[i].Cells["kdv"].Value.ToString());
                                    else
                                        kdv = 0;
                                    string mal = "";

                                    string stkmalkod;

                                    mal = dataGridView2.Rows[i].Cells["mal_adi"].Value.ToString();
                                    mal = mal.Replace("'", "");


                                    string xgrub;
                                    xgrub = "";
                                    decimal stks1; decimal stks2; decimal stks3;
                                    stks1 = decimal.Parse("0");
                                    stks2 = decimal.Parse("0");
                                    stks3 = decimal.Parse("0");
                                    string barkod = "";
                                    stokdetay_dt = _evvotia_db.stokkartiara(mal);
                                    if (stokdetay_dt.Rows.Count > 0)
                                    {
                                        xgrub = stokdetay_dt.Rows[0]["grub"].ToString();
                                        stkmalkod = stokdetay_dt.Rows[0]["malkod"].ToString();
                                        barkod = stokdetay_dt.Rows[0]["barkod"].ToString();
                                        stks1 = decimal.Parse(stokdetay_dt.Rows[0]["s1"].ToString());
                                        stks2 = decimal.Parse(stokdetay_dt.Rows[0]["s2"].ToString());
                                        stks3 = decimal.Parse(stokdetay_dt.Rows[0]["s3"].ToString());
                                    }
                                    else
                                    {
                                        string malkody = "";
                                        int sayac = 0;
                                        skartivarmi_dt = _evvotia_db.skartivarmi();
                                        sayac = Convert.ToInt32(skartivarmi_dt.Rows[0][0].ToString());
                                        double malkodySayi;
                                        // A count of 0 from skartivarmi gives code "1"; otherwise
                                        // stokkartiekle's max(malkody)+1 is used as the text code.
                                        if (Convert.ToInt32(skartivarmi_dt.Rows[0][0].ToString()) == 0)
                                        {
                                            malkody = "1";
                                            stkmalkod = "1";
                                            malkodySayi = 1;
                                        }
                                        else
                                        {
                                            stokekle_dt = _evvotia_db.stokkartiekle();
                                            stkmalkod = stokekle_dt.Rows[0]["max(malkody)+1"].ToString();
                                            malkodySayi = Convert.ToDouble(stkmalkod);
                                            malkody = stkmalkod;
                                        }

                                        // A new stock card is written only when the efm column of
                                        // otoyedek reads "0". Otherwise the line is still booked
                                        // under the computed code with no card inserted.
                                        otoyedek_dt = _evvotia_db.otoyedek();
                                        if (otoyedek_dt.Rows[0]["efm"].ToString() == "0")
                                        {
                                            _evvotia_db.skartekle(stkmalkod, mal, kdv, dataGridView2.Rows[i].Cells["birim"].Value.ToString(), malkody);
                                        }
                                    }
                                    // The same rule as in satisislem1: rates other than 0, 1, 10
                                    // and 20 skip this line's records and show a warning.
                                    if ((kdv == 0) || (kdv == 1) || (kdv == 10) || (kdv == 20))
                                    {
                                        // sskodekle(1) runs before islemkod is read, so this
                                        // line's malgrno comes from the count taken after that
                                        // call.
                                        decimal stk = 1;
                                        _evvotia_db.sskodekle(stk);
                                        islemkodekle_dt = _evvotia_db.islemkod();

                                        malgrno = decimal.Parse(islemkodekle_dt.Rows[0]["count(malgrno)"].ToString());


                                        // Gross total and rounded unit cost as in satisislem1:
                                        // tutar 100, kdv_tutar 20 and miktar 4 give 120 and 30.00.
                                        decimal toplam = decimal.Parse(dataGridView2.Rows[i].Cells["tutar"].Value.ToString()) + decimal.Parse(dataGridView2.Rows[i].Cells["kdv_tutar"].Value.ToString());

                                        decimal alimbf = Math.Round(toplam / decimal.Parse(dataGridView2.Rows[i].Cells["miktar"].Value.ToString()), 2);

                                        decimal alisfiyat = decimal.Parse(dataGridView2.Rows[i].Cells["netfiyat"].Value.ToString());
                                        // This path writes only the two stock-side records, marked
                                        // "E-FATURADAN ALIŞ YAPILDI"; no customer account rows are
                                        // written, unlike satisislem1.
                                        _evvotia_db.insertalmal(stkmalkod, mal, xfirma, alisfiyat, decimal.Parse(dataGridView2.Rows[i].Cells["miktar"].Value.ToString()), dataGridView2.Rows[i].Cells["birim"].Value.ToString(), kdv, tarih2, malgrno, faturano_txt.Text, itstok, itmaliyet, "Y", toplam, decimal.Parse(dataGridView2.Rows[i].Cells["miktar"].Value.ToString()), "E-FATURADAN ALIŞ YAPILDI", tarih2, xgrub, stks1, stks2, stks3, barkod);
                                        _evvotia_db.insertmalbilg(stkmalkod, mal, xfirma, alisfiyat, decimal.Parse(dataGridView2.Rows[i].Cells["miktar"].Value.ToString()), dataGridView2.Rows[i].Cells["birim"].Value.ToString(), kdv, tarih2, malgrno, faturano_txt.Text, "Y", toplam, decimal.Parse(dataGridView2.Rows[i].Cells["miktar"].Value.ToString()), "E-FATURADAN ALIŞ YAPILDI", tarih2, alimbf, xgrub, stks1, stks2, stks3, barkod);
                                    }
                                    else
                                    {
                                        MessageBox.Show("Kdv oranındaki yanlışlıktan dolayı stok ve firma hesaplarına kayıt yapılmamıştır!");
                                    }
                                }
                                MessageBox.Show("Bilgiler Kaydedildi.");
                            }
                            else
                                MessageBox.Show("Aktarım Başarısız.");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Requests the user file with arguments 1 and "GB"; on success it shows the text of
        /// ExtensionData and DocumentFile and then a completion message, otherwise the service
        /// message.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            HizliServiceClient client = new HizliServiceClient();
            using (new OperationContextScope(client.InnerChannel))
            {

                HttpRequestMessageProperty httpRequestProperty = new HttpRequestMessageProperty();
                httpRequestProperty.Headers.Add("Authorization", "Bearer " + evvotia_fat.tokenn);
                OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = httpRequestProperty;
                var result = client.GetGibUserFile(1, "GB");
                if (result.IsSucceeded)
                {

                    MessageBox.Show(result.ExtensionData.ToString());
                    MessageBox.Show(result.DocumentFile.ToString());
                    MessageBox.Show("AKTARIM TAMAMLANDI");
                }
                else
                    MessageBox.Show(result.Message);
            }
        }

        /// <summary>
        /// Looks up PK entries for the identifier typed in xmlettn_txt; on success the returned
        /// list replaces whatever dataGridView1 showed.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            HizliServiceClient client = new HizliServiceClient();
            using (new OperationContextScope(client.InnerChannel))
            {

                HttpRequestMessageProperty httpRequestProperty = new HttpRequestMessageProperty();
                httpRequestProperty.Headers.Add("Authorization", "Bearer " + evvotia_fat.tokenn);
                OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = httpRequestProperty;

                var result = client.GetGibUserList(1, "PK", xmlettn_txt.Text);
                if (result.IsSucceeded)
                {
                    MessageBox.Show("Müşterinin PK Bilgileri Bulundu.", "E-FATURA SEÇENEĞİ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    dataGridView1.DataSource = result.gibUserLists;
                }
                else
                    MessageBox.Show(result.Message);
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // Hides the fatgrup panel.
            fatgrup.Visible = false;
        }

        /// <summary>
        /// Sends a rejection response ("RED") for the selected document in dataGridView1, naming it
        /// by DocumentId and UUID and dating it from its CreatedDate.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {

            string dd = dataGridView1.CurrentRow.Cells["CreatedDate"].Value.ToString();
            // CreatedDate is reordered by fixed positions and then parsed with the current
            // culture, so "05.03.2024 10:00" becomes 5 March 2024 with the time dropped.
            string hh = dd.Substring(6, 4) + "-" + dd.Substring(3, 2) + "-" + dd.Substring(0, 2);
            HizliServiceClient client = new HizliServiceClient();
            using (new OperationContextScope(client.InnerChannel))
            {
                HttpRequestMessageProperty httpRequestProperty = new HttpRequestMessageProperty();
                httpRequestProperty.Headers.Add("Authorization", "Bearer " + evvotia_fat.tokenn);
                OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = httpRequestProperty;

                ApplicationReponseDocumentInfo info = new ApplicationReponseDocumentInfo();
                info.DocumentDate = Convert.ToDateTime(hh);
                info.DocumentId = dataGridView1.CurrentRow.Cells["DocumentId"].Value.ToString();
                info.DocumentUUID = dataGridView1.CurrentRow.Cells["UUID"].Value.ToString();
                List<ApplicationReponseDocumentInfo> infoList = new List<ApplicationReponseDocumentInfo>();
                infoList.Add(info);
                // The response type is 1 by default and 4 when radioButton13 is checked.
                int appType = 1;
                if (radioButton13.Checked == true)
                {
                    appType = 4;
                }
                SendApplicationResponse response = new SendApplicationResponse
                {
                    AppType = appType,
                    ResponseCode = "RED",
                    ResponseDescription = "RED EDİYORUM"
                                  
                };
                response.Documents = infoList.ToArray();
                ResponseMessage reponseMessage = client.SendApplicationResponse(response);
                // Both outcomes show the service's own Message, so success and failure differ only
                // in its text.
                if (reponseMessage.IsSucceeded)
                {
                    MessageBox.Show(reponseMessage.Message);
                }
                else
                {
                    MessageBox.Show(reponseMessage.Message);
                }
            }
        }

        /// <summary>
        /// Acts only when radioButton7 becomes checked: it clears radioButton10, 11 and 12 itself
        /// and then runs ysorgu.
        /// </summary>
        private void radioButton7_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton7.Checked)
            {
                radioButton10.Checked = false;
                radioButton11.Checked = false;
                radioButton12.Checked = false;
                ysorgu();
            }

        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void button6_Click(object sender, EventArgs e)
        {
            // Same mapping as elsewhere: radioButton3, 4, 5, 6 give 1, 2, 3, 7; none gives 0.
            int tip = radioButton3.Checked ? 1 : radioButton4.Checked ? 2 : radioButton5.Checked ? 3 : radioButton6.Checked ? 7 : 0;
            // The search sends a single GUID, taken as typed from xmlettn_txt.
            string[] belgeIdleri = { xmlettn_txt.Text };
            HizliServiceClient client = new HizliServiceClient();
            using (new OperationContextScope(client.InnerChannel))
            {

                HttpRequestMessageProperty httpRequestProperty = new HttpRequestMessageProperty();
                httpRequestProperty.Headers.Add("Authorization", "Bearer " + evvotia_fat.tokenn);
                OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = httpRequestProperty;

                var result = client.GetDocumentListGUID(tip, belgeIdleri);
                if (result.IsSucceeded)
                {
                    MessageBox.Show("Aranan Belge BulundU.", "GUID ARAMA SEÇENEĞİ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    dataGridView1.DataSource = result.documents;
                }
                else
                    MessageBox.Show(result.Message);
            }
        }

        /// <summary>
        /// Lists documents of the selected type between the two date pickers and binds them to
        /// dataGridView1; any exception is shown as a message.
        /// </summary>
        private void button5_Click_1(object sender, EventArgs e)
        {
            try
            {
                // The grid is cleared before the call, so a failed request leaves it empty rather
                // than showing the previous list.
                dataGridView1.DataSource = null;
                // radioButton1 selects filtering by issue date; otherwise the range applies to
                // creation date.
                string tarihKriteri = radioButton1.Checked ? "IssueDate" : "CreatedDate";
                int tip = radioButton3.Checked ? 1 : radioButton4.Checked ? 2 : radioButton5.Checked ? 3 : radioButton6.Checked ? 7 : 0;
                HizliServiceClient client = new HizliServiceClient();
                using (new OperationContextScope(client.InnerChannel))
                {

                    HttpRequestMessageProperty httpRequestProperty = new HttpRequestMessageProperty();
                    httpRequestProperty.Headers.Add("Authorization", "Bearer " + evvotia_fat.tokenn);
                    OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = httpRequestProperty;

                    // The picker values are sent as they stand, including their time of day, with
                    // the remaining arguments fixed at false, "ALL" and null.
                    var result = client.GetDocumentList(tip, tarihKriteri, dateTimePicker1.Value, dateTimePicker2.Value, false, false, false, "ALL", null);
                    if (result.IsSucceeded)
                    {
                        dataGridView1.DataSource = result.documents;
                    }
                    else
                        MessageBox.Show(result.Message);

                    var result2 = client.GetGibUserFile(1, "GB");
                }
            }
            catch (Exception ee) { MessageBox.Show(ee.Message); }
        }

        /// <summary>
        /// Asks the service for the last invoice number and date of a series and shows them in one
        /// row of dataGridView1; any exception is shown as a message.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            try
            {
                efat_seri_dt = _evvotia_db.efat_serilistele();
                ear_seri_dt = _evvotia_db.ear_serilistele();
                dataGridView1.DataSource = null;
                string tarihKriteri = radioButton1.Checked ? "IssueDate" : "CreatedDate";
                // This mapping differs from the other handlers: radioButton4 gives 1, radioButton5
                // gives 3, radioButton6 gives 7, and radioButton3 is not read.
                int tip = radioButton4.Checked ? 1 : radioButton5.Checked ? 3 : radioButton6.Checked ? 7 : 0;
                HizliServiceClient client = new HizliServiceClient();
                using (new OperationContextScope(client.InnerChannel))
                {

                    HttpRequestMessageProperty httpRequestProperty = new HttpRequestMessageProperty();
                    httpRequestProperty.Headers.Add("Authorization", "Bearer " + evvotia_fat.tokenn);
                    OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = httpRequestProperty;
                    string ss="";
                    // For tip 1 the series text is fat_seri followed by fat_sene from the first
                    // row of efat_seri_dt; for tip 3 the same columns come from ear_seri_dt. For 7
                    // or 0 an empty text is sent.
                    if (tip==1)
                    {
                        ss = efat_seri_dt.Rows[0]["fat_seri"].ToString() + efat_seri_dt.Rows[0]["fat_sene"].ToString();
                    }
                    if (tip == 3)
                    {
                        ss = ear_seri_dt.Rows[0]["fat_seri"].ToString() + ear_seri_dt.Rows[0]["fat_sene"].ToString();
                    }
                    var result = client.GetLastInvoiceIdAndDate(tip, ss);
                    if (result.IsSucceeded)
                    {
                        // Two text columns are added to the cleared grid on each successful call
                        // to hold the returned date and number.
                        dataGridView1.Columns.Add("Fatura_Tarihi", "Fatura_Tarihi");
                        dataGridView1.Columns.Add("Fatura_Son_Seri", "Fatura_Son_Seri");

                        // The result is written into a row added to the cleared grid.
                        dataGridView1.Rows.Add();
                        dataGridView1.Rows[0].Cells["Fatura_Tarihi"].Value = result.InvoiceDate;
                        dataGridView1.Rows[0].Cells["Fatura_Son_Seri"].Value = result.InvoiceId;
                    }
                    else
                        MessageBox.Show(result.Message);

                    var result2 = client.GetGibUserFile(1, "GB");
                }
            }
            catch (Exception ee) { MessageBox.Show(ee.Message); }
        }
    }
}
