using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Xml.Schema;
using System.Windows.Forms;
using System.Xml.Xsl;
using System.Xml.Serialization;
using System.Linq;
using System.ServiceModel;
using System.Collections.Generic;
using System.ServiceModel.Channels;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data;
using MySql.Data.MySqlClient;
using MySql.Data;
using renratia.HizliService;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using GibUblInvoice;
using System.Net.Http.Headers;

namespace renratia
{
    class sendInvoiceCls
    {
        public static string bdrm = "B";
        public static string vnoo = "";
        public static string unv = "";
        public static string unitkod;
        static InvoiceType _invoiceType;
        public static string efat_gonder(bool gonderilsin, string senaryo, string documentId, DateTime documentDate, string documentUUID, string target_urn, bool updatefatura, DataGridView dt_products, DataTable musDetay, DataTable sirketDetay, decimal kdv_1, decimal kdv_8, decimal kdv_18, decimal kdv_1_kalem, decimal kdv_8_kalem, decimal kdv_18_kalem, decimal genel_toplam, decimal toplam_tutar, decimal iskonto_toplamı, string gfatno, string eposta, string gonderim_sekli, string[] satirlar, decimal otv_tut, decimal otv_tutari, decimal tvk, decimal byn, DateTime vDate, DateTime iDate, decimal kdv_0_kalem, decimal kdv_0)
        {
            sendInvoice snd = new sendInvoice();
            evvotia_db dbs = new evvotia_db();
            string result = CreateUbl(senaryo, documentId, documentUUID, dt_products, musDetay, sirketDetay, kdv_1, kdv_8, kdv_18, kdv_1_kalem, kdv_8_kalem, kdv_18_kalem, genel_toplam, toplam_tutar, iskonto_toplamı, gfatno, eposta, gonderim_sekli, satirlar, otv_tut, otv_tutari, tvk, byn, vDate, iDate, kdv_0_kalem, kdv_0);
            // a refused tax number comes back as the error text, not as a document
            if (result.StartsWith("Hata :"))
            {
                MessageBox.Show(result);
                bdrm = "Z";
                return result;
            }
            if (gonderilsin == true)
            {

                var hizliClient = new HizliService.HizliServiceClient();
                using (new OperationContextScope(hizliClient.InnerChannel))
                {
                    var requestMessage = new HttpRequestMessageProperty();
                    requestMessage.Headers.Add("Authorization", "Bearer " + evvotia_fat.tokenn);

                    var op = OperationContext.Current;
                    op.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = requestMessage;

                    string alici = "";
                    if (sendInvoice.vno.Length == 10 || sendInvoice.vno.Length == 11)
                    {
                        alici = sendInvoice.vno;
                    }
                    else
                    {
                        alici = dt_products.Rows[0].Cells["vno"].Value.ToString();
                    }
                    vnoo = alici;
                    List<InputDocument> inpDoc = new List<InputDocument>
                    {
                                new InputDocument
                                {
                                    AppType = (senaryo == "EARSIVFATURA") ? 3 : 1,
                                    DestinationIdentifier = alici,
                                    DestinationUrn = target_urn,
                                    SourceUrn = dbs.efat_urn(),
                                    DocumentDate = String.Format("{0:yyyy-MM-dd}", documentDate),
                                    DocumentId = documentId,
                                    DocumentUUID = documentUUID,
                                    IsDraft = false,
                                    IsDraftSend = false,
                                    LocalId = documentId,
                                    UpdateDocument = updatefatura,
                                    XmlContent = result
                                }
                    };

                    snd = new sendInvoice();
                    evvotia_db dbk = new evvotia_db();

                    ResponseMessage[] messages = hizliClient.SendDocument(inpDoc.ToArray());
                    if (messages[0].IsSucceeded == true)
                    {
                        if (senaryo == "EARSIVFATURA")
                        {
                            dbk.eFat(documentUUID, documentId, "ea", sendInvoice.dfatNo);
                            // an update resends a number already counted: the counters stay
                            if (!updatefatura) dbk.eFatseri(sendInvoice.belgen);

                            MessageBox.Show("e-Arşiv Gönderim Başarılı");
                            if (sendInvoice.oyz == "1")
                            {
                                for (int i = 0; i < sendInvoice.lsk; i++)
                                {
                                    dbk.eYazar(documentId, sendInvoice.ftarih, sendInvoice.vno, sendInvoice.senar, sendInvoice.islkod[i]);
                                }
                            }
                            if (sendInvoice.fyn == "1")
                            {
                                DialogResult sr = MessageBox.Show("Fatura No cariye işlensin mi?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                if (sr == (DialogResult.Yes))
                                {
                                    dbk.eSat(documentId, sendInvoice.dfatNo);
                                    dbk.eCat(documentId, sendInvoice.dfatNo);
                                    dbk.eAat(documentId, sendInvoice.dfatNo);
                                }
                            }
                            if (sendInvoice.ond == "A" && !updatefatura)
                            {
                                dbk.eFatseri(sendInvoice.belgen);
                            }
                            else if (!updatefatura)
                            {
                                dbk.tnm_ear(sendInvoice.belgenoo, sendInvoice.onkk);
                            }
                        }
                        else
                        {
                            dbk.eFat(documentUUID, documentId, "ef", sendInvoice.dfatNo);
                            if (!updatefatura) dbk.eArseri(sendInvoice.belgen);

                            MessageBox.Show("e-Fatura Gönderim Başarılı");
                            if (sendInvoice.oyz == "1")
                            {
                                for (int i = 0; i < sendInvoice.lsk; i++)
                                {
                                    dbk.eYazar(documentId, sendInvoice.ftarih, sendInvoice.vno, sendInvoice.senar, sendInvoice.islkod[i]);
                                }
                            }
                            if (sendInvoice.fyn == "1")
                            {
                                DialogResult sr = MessageBox.Show("Fatura No cariye işlensin mi?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                if (sr == (DialogResult.Yes))
                                {
                                    dbk.eSat(documentId, sendInvoice.dfatNo);
                                    dbk.eCat(documentId, sendInvoice.dfatNo);
                                    dbk.eAat(documentId, sendInvoice.dfatNo);
                                }
                            }
                            if (sendInvoice.ond == "A" && !updatefatura)
                            {
                                if (sendInvoice.belgen > 0)
                                    dbk.eArseri(sendInvoice.belgen);

                            }
                            else if (!updatefatura)
                            {
                                dbk.tnm_eft(sendInvoice.belgenoo, sendInvoice.onkk);

                            }

                        }
                        MessageBox.Show("Bilgiler Kaydedildi");
                        bdrm = "B";
                    }
                    else
                    {
                        MessageBox.Show(messages[0].Message);
                        bdrm = "Z";
                        if (sendInvoice.ofi == "-1")
                        {
                            if (senaryo == "EARSIVFATURA")
                            {
                                dbk.eFatseri(sendInvoice.belgen - 1);
                            }
                            else
                            {
                                if (sendInvoice.belgen > 0)
                                    dbk.eArseri(sendInvoice.belgen - 1);
                            }
                        }
                    }

                }
            }
            else
            {
                //---- xslt File HTML ---
                MemoryStream memStream = new MemoryStream();
                StringWriter results = new StringWriter();
                var xslt = new XslCompiledTransform();
                //---- source file ----
                var document = new XmlDocument();

                //---- Create Barkode----
                var qrImage = InvoiceBarkodManager.InvoiceBarkodCreate(_invoiceType);
                //---- Xslt Generate ----
                var html = InvoiceBarkodManager.xsltBarkodCevir("general", qrImage);

                if (html == null)
                    return null;

                //---- memory stream write ----
                memStream.Write(html, 0, html.Length);
                //--- memory stream position = to 0 ---
                memStream.Position = 0;
                //---- load source UBL file ----
                document.LoadXml(result);

                XmlReaderSettings xmlSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Parse };
                var reader = XmlReader.Create(memStream, xmlSettings);
                //---- xsl setting ----
                xslt.Load(reader, XsltSettings.TrustedXslt, new XmlUrlResolver());
                //---- Apply All setings to source to get result ----
                xslt.Transform(document.CreateNavigator(), null, results);
                reader.Close();
                memStream.Close();


                return results.ToString();
            }
            return "";
        }

        public string RemoveInvalidChars(string src)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char ch in src)
            {
                if (XmlConvert.IsXmlChar(ch)) sb.Append(ch);
            }
            return sb.ToString();
        }
        public static string CreateUbl(string senaryo, string documentId, string documentUUID, DataGridView dt_products, DataTable musDetay, DataTable sirketDetay, decimal kdv_1, decimal kdv_8, decimal kdv_18, decimal kdv_1_kalem, decimal kdv_8_kalem, decimal kdv_18_kalem, decimal genel_toplam, decimal toplam_tutar, decimal iskonto_toplamı, string gfatno, string eposta, string gonderim_sekli, string[] satirlar, decimal otv_tut, decimal otv_tutari, decimal tvk, decimal byn, DateTime vDate, DateTime iDate, decimal kdv_0_kalem, decimal kdv_0)
        {
            sendInvoice snd;
            //-------- Var Olan Tüm Kdv Oranlari İçin ayrı ayrı Kdv Oranları Girilir ------
            List<TaxSubtotalType> SubToplamListesi = new List<TaxSubtotalType>();
            List<TaxTotalType> taxList = new List<TaxTotalType>();

            if (kdv_1 != 0)
            {
                if (sendInvoice.fdrm == "Tüccar" || sendInvoice.fdrm == "Komisyoncu")
                {
                    SubToplamListesi.Add(new TaxSubtotalType
                    {
                        TaxableAmount = new TaxableAmountType { currencyID = "TRY", Value = Math.Round(kdv_1_kalem, 2) },
                        TaxAmount = new TaxAmountType { currencyID = "TRY", Value = Math.Round(kdv_1, 2) },
                        Percent = new PercentType1 { Value = sendInvoice.hro },
                        TaxCategory = new TaxCategoryType
                        {
                            TaxScheme = new TaxSchemeType
                            {
                                Name = new NameType1 { Value = "Hal Rüsumu" },
                                TaxTypeCode = new TaxTypeCodeType { Value = "0015" }
                            }
                        }
                    });
                }
                else
                {
                    SubToplamListesi.Add(new TaxSubtotalType
                    {
                        TaxableAmount = new TaxableAmountType { currencyID = "TRY", Value = Math.Round(kdv_1_kalem, 2) },
                        TaxAmount = new TaxAmountType { currencyID = "TRY", Value = Math.Round(kdv_1, 2) },
                        Percent = new PercentType1 { Value = 1 },
                        TaxCategory = new TaxCategoryType
                        {
                            TaxScheme = new TaxSchemeType
                            {
                                Name = new NameType1 { Value = "KDV Tutarı" },
                                TaxTypeCode = new TaxTypeCodeType { Value = "0015" }
                            }
                        }
                    });
                }
            }
            if (kdv_8 != 0)
            {
                if (sendInvoice.fdrm == "Komisyoncu")
                {
                    SubToplamListesi.Add(new TaxSubtotalType
                    {
                        TaxableAmount = new TaxableAmountType { currencyID = "TRY", Value = Math.Round(kdv_8_kalem, 2) },
                        TaxAmount = new TaxAmountType { currencyID = "TRY", Value = Math.Round(kdv_8, 2) },
                        Percent = new PercentType1 { Value = sendInvoice.hko },
                        TaxCategory = new TaxCategoryType
                        {
                            TaxScheme = new TaxSchemeType
                            {
                                Name = new NameType1 { Value = "KDV Tutarı" },
                                TaxTypeCode = new TaxTypeCodeType { Value = "0015" }
                            }
                        }
                    });
                }
                else
                {
                    SubToplamListesi.Add(new TaxSubtotalType
                    {
                        TaxableAmount = new TaxableAmountType { currencyID = "TRY", Value = Math.Round(kdv_8_kalem, 2) },
                        TaxAmount = new TaxAmountType { currencyID = "TRY", Value = Math.Round(kdv_8, 2) },
                        Percent = new PercentType1 { Value = 10 },
                        TaxCategory = new TaxCategoryType
                        {
                            TaxScheme = new TaxSchemeType
                            {
                                Name = new NameType1 { Value = "KDV Tutarı" },
                                TaxTypeCode = new TaxTypeCodeType { Value = "0015" }
                            }
                        }
                    });
                }
            }

            //--- %0 Kdv ---
            if (kdv_0_kalem != 0)
            {
                string istisna_kodu = "";
                string istisna_aciklama = "";
                if (sendInvoice.ist1 != "")
                {
                    istisna_kodu = sendInvoice.ist1.Substring(0, 3).ToString();
                    istisna_aciklama = sendInvoice.ist1.Substring(4, sendInvoice.ist1.Length - 4).ToString();
                }
                else
                {
                    istisna_kodu = "351";
                    istisna_aciklama = "KDV - İstisna Olmayan Diğer";
                }
                SubToplamListesi.Add(new TaxSubtotalType
                {
                    TaxableAmount = new TaxableAmountType { currencyID = "TRY", Value = Math.Round(kdv_0_kalem, 2) },
                    TaxAmount = new TaxAmountType { currencyID = "TRY", Value = Math.Round(kdv_0, 2) },
                    Percent = new PercentType1 { Value = 0 },
                    TaxCategory = new TaxCategoryType
                    {
                        TaxScheme = new TaxSchemeType
                        {
                            Name = new NameType1 { Value = "KDV Tutarı" },
                            TaxTypeCode = new TaxTypeCodeType { Value = "0015" }
                        },
                        TaxExemptionReasonCode = new TaxExemptionReasonCodeType { Value = istisna_kodu },
                        TaxExemptionReason = new TaxExemptionReasonType { Value = istisna_aciklama }
                    }
                });
            }

            //--- %20 Kdv ---
            if (kdv_18 != 0)
            {
                SubToplamListesi.Add(new TaxSubtotalType
                {
                    TaxableAmount = new TaxableAmountType { currencyID = "TRY", Value = Math.Round(kdv_18_kalem, 2) },
                    TaxAmount = new TaxAmountType { currencyID = "TRY", Value = Math.Round(kdv_18, 2) },
                    Percent = new PercentType1 { Value = 20 },
                    TaxCategory = new TaxCategoryType
                    {
                        TaxScheme = new TaxSchemeType
                        {
                            Name = new NameType1 { Value = "KDV Tutarı" },
                            TaxTypeCode = new TaxTypeCodeType { Value = "0015" }
                        }
                    }
                });
            }

            //--- Ötv Toplamı ---
            if (otv_tutari != 0)
            {
                SubToplamListesi.Add(new TaxSubtotalType
                {
                    TaxableAmount = new TaxableAmountType { currencyID = "TRY", Value = Math.Round(otv_tutari, 2) },
                    TaxAmount = new TaxAmountType { currencyID = "TRY", Value = Math.Round(otv_tutari, 2) },
                    Percent = new PercentType1 { Value = 0 },
                    TaxCategory = new TaxCategoryType
                    {
                        TaxScheme = new TaxSchemeType
                        {
                            Name = new NameType1 { Value = "Hesaplanan ÖTV 1.Liste" },
                            TaxTypeCode = new TaxTypeCodeType { Value = "0071" }
                        }
                    }
                });
            }

            //--- Sadece %0 Kdv Varsa ---
            if (kdv_1 == 0 && kdv_8 == 0 && kdv_18 == 0 && kdv_0 != 0)
            {
                if (sendInvoice.ist1 != "")
                {
                    if (sendInvoice.ist1.Substring(0, 3).ToString() != "")
                    {
                        SubToplamListesi.Add(new TaxSubtotalType
                        {
                            TaxableAmount = new TaxableAmountType { currencyID = "TRY", Value = kdv_0_kalem },
                            TaxAmount = new TaxAmountType { Value = 0, currencyID = "TRY" },
                            Percent = new PercentType1 { Value = 0 },
                            TaxCategory = new TaxCategoryType
                            {
                                TaxScheme = new TaxSchemeType
                                {
                                    Name = new NameType1 { Value = "KDV Tutarı" },
                                    TaxTypeCode = new TaxTypeCodeType { Value = "0015" }
                                },
                                TaxExemptionReasonCode = new TaxExemptionReasonCodeType { Value = sendInvoice.ist1.Substring(0, 3).ToString() },
                                TaxExemptionReason = new TaxExemptionReasonType { Value = sendInvoice.ist1.Substring(4, sendInvoice.ist1.Length - 4).ToString() }
                            }
                        });
                    }
                }
            }

            //--- Hiç Kdv Yoksa ---
            if (kdv_1 == 0 && kdv_8 == 0 && kdv_18 == 0 && kdv_0 == 0)
            {
                // with no exemption reason chosen, 351 goes as SendadisyonCls sends it
                string val1 = "351";
                string val2 = "KDV - İstisna Olmayan Diğer";
                if (sendInvoice.ist1 != "")
                {
                    val1 = sendInvoice.ist1.Substring(0, 3).ToString();
                    val2 = sendInvoice.ist1.Substring(4, sendInvoice.ist1.Length - 4).ToString();
                }
                SubToplamListesi.Add(new TaxSubtotalType
                {
                    TaxableAmount = new TaxableAmountType { currencyID = "TRY", Value = 0 },
                    TaxAmount = new TaxAmountType { Value = 0, currencyID = "TRY" },
                    Percent = new PercentType1 { Value = 0 },
                    TaxCategory = new TaxCategoryType
                    {
                        TaxScheme = new TaxSchemeType
                        {
                            Name = new NameType1 { Value = "KDV Tutarı" },
                            TaxTypeCode = new TaxTypeCodeType { Value = "0015" }
                        },
                        TaxExemptionReasonCode = new TaxExemptionReasonCodeType { Value = val1 },
                        TaxExemptionReason = new TaxExemptionReasonType { Value = val2 }
                    }
                });
            }

            //--- Vergi Toplamı ---
            if (genel_toplam > 0)
            {
                taxList.Add(new TaxTotalType
                {
                    TaxAmount = new TaxAmountType { currencyID = "TRY", Value = Math.Round(kdv_0 + kdv_1 + kdv_8 + kdv_18 + otv_tutari, 2) },
                    TaxSubtotal = SubToplamListesi.ToArray()
                });
            }
            else
            {
                taxList.Add(new TaxTotalType
                {
                    TaxAmount = new TaxAmountType { currencyID = "TRY", Value = 0 },
                    TaxSubtotal = SubToplamListesi.ToArray()
                });
            }

            //--- Notlar --- 
            var note = new List<NoteType>
            {
                  new NoteType { Value = sendInvoice.yazi },
                  new NoteType { Value = sendInvoice.acikla },
                  new NoteType { Value = satirlar[0].ToString() },
                  new NoteType { Value = satirlar[1].ToString() },
                  new NoteType { Value = satirlar[2].ToString() },
                  new NoteType { Value = satirlar[3].ToString() },
                  new NoteType { Value = satirlar[4].ToString() },
                  new NoteType { Value = satirlar[5].ToString() }
            };

            //--- Fatura İçerikleri ---------- 
            var invoiceLines = new List<InvoiceLineType>();

            for (int i = 0; i < dt_products.Rows.Count; i++)
            {
                //--- Birim BIRIM Ürün/Hizmet başına KDV ---
                unitkod = "C62";
                if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "Adet" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "ADET" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "adet" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "AD." ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "ad." ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "TANE" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "tane" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "Tane")
                { unitkod = "C62"; }
                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "kg" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "KG" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "Kg" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "KG." ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "Kg." ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "kg." ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "KİLO" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "kilo" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "KILO" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "Kilo")
                { unitkod = "KGM"; }
                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "gr" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "GR" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "Gr" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "GR." ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "Gr." ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "gr." ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "GRAM" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "gram" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "Gram")
                { unitkod = "GRM"; }
                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "lt" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "LT" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "Lt" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "LT." ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "Lt." ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "lt." ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "litre" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "LİTRE" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "Litre")
                { unitkod = "LTR"; }
                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "mt" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "MT" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "Mt" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "MT." ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "Mt." ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "mt." ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "metre" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "METRE" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "Metre")
                { unitkod = "MTR"; }
                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "m2" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "M2" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "metrekare" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "METREKARE" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "m^2" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "M^2" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "metre^2" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "METRE^2")
                { unitkod = "MTK"; }
                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "m3" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "M3" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "metreküp" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "METREKÜP" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "m^3" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "M^3" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "metre^3" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "METRE^3")
                { unitkod = "MTQ"; }
                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "ton" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "tn" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "TON" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "TN" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "Ton")
                { unitkod = "TNE"; }
                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "Çuval" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "ÇUVAL" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "çuval" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "Torba" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "TORBA" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "torba")
                { unitkod = "BG"; }
                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "Paket" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "PAKET" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "paket" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "PK" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "pk" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "PK." ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "pk.")
                { unitkod = "PK"; }
                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "Rulo" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "RULO" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "rulo" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "Rl." ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "RL." ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "rl.")
                { unitkod = "DRL"; }
                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "Sandık" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "SANDIK" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "sandık")
                { unitkod = "CR"; }
                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "Kamyon" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "KAMYON" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "kamyon")
                { unitkod = "TC"; }
                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "Kasa" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "KASA" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "kasa")
                { unitkod = "CR"; }
                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "Karton Kasa" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "KARTON KASA" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "karton kasa" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "Karton kasa" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "KARTON kasa")
                { unitkod = "DK"; }
                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "Meyve Kasası" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "MEYVE KASASI" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "meyve kasası" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "Meyve kasası" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "MEYVE kasası")
                { unitkod = "FC"; }
                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "Teneke" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "TENEKE" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "teneke" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "TNK." ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "TNK" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "tnk" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "tnk.")
                { unitkod = "TN"; }
                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "Bidon" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "BİDON" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "bidon" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "BIDON" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "bıdon" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "Bıdon")
                { unitkod = "DR"; }
                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "Kova" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "KOVA" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "kova")
                { unitkod = "BJ"; }
                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "KWH" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "Kwh" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "kwh" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "KWh" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "Kilowatt Saat" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "KİLOWATT SAAT" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "KİLOWATT SAAT" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "kilowatt saat" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "Kilo Watt Saat" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "Kilo wat saat" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "Kilowat saat" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "Kilowatsaat" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "kwH" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "kWH" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "Kwh" ||
                dt_products.Rows[i].Cells["birim"].Value.ToString() == "kWh")
                { unitkod = "KWH"; }

                //Birim Kdv Oranı
                List<TaxSubtotalType> birim_kdv = new List<TaxSubtotalType>();

                //-- 0 Olmayan Kdv Oranları --

                if (dt_products.Rows[i].Cells["kdv_tutari"].Value != null)
                {
                    if (Math.Round(Convert.ToDecimal(dt_products.Rows[i].Cells["kdv_tutari"].Value.ToString()), 2) != 0)
                    {
                        birim_kdv.Add(new TaxSubtotalType
                        {
                            TaxableAmount = new TaxableAmountType { currencyID = "TRY", Value = Math.Round(decimal.Parse(dt_products.Rows[i].Cells["haric_tutar"].Value.ToString()), 2) },
                            TaxAmount = new TaxAmountType { currencyID = "TRY", Value = Math.Round(Convert.ToDecimal(dt_products.Rows[i].Cells["kdv_tutari"].Value.ToString()), 2) },
                            Percent = new PercentType1 { Value = Convert.ToDecimal(dt_products.Rows[i].Cells["kdv"].Value.ToString()) },
                            TaxCategory = new TaxCategoryType
                            {
                                TaxScheme = new TaxSchemeType
                                {
                                    Name = new NameType1 { Value = "KDV Tutarı" },
                                    TaxTypeCode = new TaxTypeCodeType { Value = "0015" }

                                }
                            }
                        });
                    }
                }
                //-- 0 Kdv Oranini da gönder --
                if (dt_products.Rows[i].Cells["kdv_tutari"].Value != null)
                {
                    if (Math.Round(Convert.ToDecimal(dt_products.Rows[i].Cells["kdv_tutari"].Value.ToString()), 2) == 0)
                    {
                        string istisna_kodu = "";
                        string istisna_aciklama = "";
                        if (sendInvoice.ist1 != "")
                        {
                            istisna_kodu = sendInvoice.ist1.Substring(0, 3).ToString();
                            istisna_aciklama = sendInvoice.ist1.Substring(4, sendInvoice.ist1.Length - 4).ToString();
                        }
                        else
                        {
                            istisna_kodu = "351";
                            istisna_aciklama = "KDV - İstisna Olmayan Diğer";
                        }
                        birim_kdv.Add(new TaxSubtotalType
                        {
                            TaxableAmount = new TaxableAmountType { currencyID = "TRY", Value = 0 },
                            TaxAmount = new TaxAmountType { Value = 0, currencyID = "TRY" },
                            Percent = new PercentType1 { Value = 0 },
                            TaxCategory = new TaxCategoryType
                            {
                                TaxScheme = new TaxSchemeType
                                {
                                    Name = new NameType1 { Value = "KDV Tutarı" },
                                    TaxTypeCode = new TaxTypeCodeType { Value = "0015" }
                                },
                                TaxExemptionReasonCode = new TaxExemptionReasonCodeType { Value = istisna_kodu },
                                TaxExemptionReason = new TaxExemptionReasonType { Value = istisna_aciklama }
                            }
                        });
                    }
                }

                //-- Ötv Varsa ----
                if (otv_tut != 0)
                {
                    if (dt_products.Rows[i].Cells["otv_tutari"].Value != null)
                    {
                        birim_kdv.Add(new TaxSubtotalType
                        {
                            TaxableAmount = new TaxableAmountType { currencyID = "TRY", Value = Math.Round(decimal.Parse(dt_products.Rows[i].Cells["otv_tutari"].Value.ToString()), 2) },
                            TaxAmount = new TaxAmountType { currencyID = "TRY", Value = Math.Round(decimal.Parse(dt_products.Rows[i].Cells["otv_tutari"].Value.ToString()), 2) },
                            Percent = new PercentType1 { Value = 0 },
                            TaxCategory = new TaxCategoryType
                            {
                                TaxScheme = new TaxSchemeType
                                {
                                    Name = new NameType1 { Value = "ÖTV 1.Liste" },
                                    TaxTypeCode = new TaxTypeCodeType { Value = "0071" }
                                }
                            }
                        });
                    }
                }

                decimal isk;
                //--- Iskonto Oranlari Virgülden sonra ki sayilar ---
                isk = 0;
                isk = Convert.ToDecimal(dt_products.Rows[i].Cells["iskonto"].Value.ToString());
                isk = isk / 100;
                List<AllowanceChargeType> iskontolist = new List<AllowanceChargeType>();

                //--- Iskonto Oranlari Virgülden sonra ki sayilar ---
                decimal isk2;
                isk2 = 0;
                isk2 = Convert.ToDecimal(dt_products.Rows[i].Cells["isk2"].Value.ToString());
                isk2 = isk2 / 100;

                //--- Iskonto Oranlari Virgülden sonra ki sayilar ---
                decimal isk3;
                isk3 = 0;
                isk3 = Convert.ToDecimal(dt_products.Rows[i].Cells["isk3"].Value.ToString());
                isk3 = isk3 / 100;

                iskontolist.Add(new AllowanceChargeType
                {
                    ChargeIndicator = new ChargeIndicatorType { Value = false },
                    MultiplierFactorNumeric = new MultiplierFactorNumericType { Value = Math.Round(isk, 2) },
                    Amount = new AmountType2 { currencyID = "TRY", Value = Math.Round(Convert.ToDecimal(dt_products.Rows[i].Cells["iskonto_tutari"].Value.ToString()), 2) },
                    BaseAmount = new BaseAmountType { currencyID = "TRY", Value = Math.Round(Convert.ToDecimal(dt_products.Rows[i].Cells["haric_tutar"].Value.ToString()), 2) }
                });
                if (isk2 > 0)
                {

                    iskontolist.Add(new AllowanceChargeType
                    {

                        ChargeIndicator = new ChargeIndicatorType { Value = false },
                        MultiplierFactorNumeric = new MultiplierFactorNumericType { Value = Math.Round(isk2, 2) },
                        BaseAmount = new BaseAmountType { currencyID = "TRY", Value = Math.Round(Convert.ToDecimal(dt_products.Rows[i].Cells["haric_tutar"].Value.ToString()), 2) }
                    });
                }

                if (isk3 > 0)
                {

                    iskontolist.Add(new AllowanceChargeType
                    {

                        ChargeIndicator = new ChargeIndicatorType { Value = false },
                        MultiplierFactorNumeric = new MultiplierFactorNumericType { Value = Math.Round(isk3, 2) },
                        BaseAmount = new BaseAmountType { currencyID = "TRY", Value = Math.Round(Convert.ToDecimal(dt_products.Rows[i].Cells["haric_tutar"].Value.ToString()), 2) }
                    });
                }



                string tc = "";
                string kunye = "";
                if (dt_products.Rows[i].Cells["tc"].Value.ToString() != "" && dt_products.Rows[i].Cells["tc"].Value.ToString() != "YOK" && dt_products.Rows[i].Cells["tc"].Value.ToString() != "yok" && dt_products.Rows[i].Cells["tc"].Value.ToString() != "0")
                {
                    tc = "TC:" + dt_products.Rows[i].Cells["tc"].Value.ToString() + " ";
                }
                if (dt_products.Rows[i].Cells["kunye"].Value.ToString() != "" && dt_products.Rows[i].Cells["kunye"].Value.ToString() != "YOK" && dt_products.Rows[i].Cells["kunye"].Value.ToString() != "yok" && dt_products.Rows[i].Cells["kunye"].Value.ToString() != "0")
                {
                    kunye = "KNY:" + dt_products.Rows[i].Cells["kunye"].Value.ToString() + "  ";
                }



                //------------ Ürünler Tek Tek Giriliyor ---
                invoiceLines.Add(new InvoiceLineType
                {
                    ID = new IDType { Value = (i + 1).ToString() },
                    LineExtensionAmount = new LineExtensionAmountType { currencyID = "TRY", Value = Math.Round(Convert.ToDecimal(dt_products.Rows[i].Cells["haric_tutar"].Value.ToString()), 2) },
                    Item = new ItemType { Name = new NameType1 { Value = tc + kunye + dt_products.Rows[i].Cells["malad"].Value.ToString() } },
                    Price = new PriceType { PriceAmount = new PriceAmountType { currencyID = "TRY", Value = Math.Round(Convert.ToDecimal(dt_products.Rows[i].Cells["bfiyat"].Value.ToString()), 5) } },
                    InvoicedQuantity = new InvoicedQuantityType { unitCode = unitkod, Value = Convert.ToDecimal(dt_products.Rows[i].Cells["miktart"].Value.ToString()) },
                    TaxTotal = new TaxTotalType { TaxAmount = new TaxAmountType { Value = Math.Round(Convert.ToDecimal(dt_products.Rows[i].Cells["kdv_tutari"].Value.ToString()), 2), currencyID = "TRY" }, TaxSubtotal = birim_kdv.ToArray() },
                    AllowanceCharge = iskontolist.ToArray()
                });
            }
            //--- İrsaliye Numarası ----
            var despatchNo = new List<DocumentReferenceType>();
            if (sendInvoice.irsaliyeno != "")
            {
                DateTime irsaliyet;
                if (sendInvoice.irsaliyetarih != "")
                {
                    irsaliyet = DateTime.Parse(sendInvoice.irsaliyetarih);
                }
                else
                {
                    irsaliyet = DateTime.Now;
                }

                despatchNo.Add(new DocumentReferenceType
                {
                    ID = new IDType { Value = sendInvoice.irsaliyeno },
                    IssueDate = new IssueDateType { Value = irsaliyet }
                });
            }

            snd = new sendInvoice();
            //--- Siparişe Göre Fatura --
            OrderReferenceType orderreference = new OrderReferenceType();
            {
                IDType siparisid = new IDType();
                IssueDateType siparisissueDate = new IssueDateType();
                siparisid.Value = sendInvoice.dfatNo;
                orderreference.ID = siparisid;
                siparisissueDate.Value = sendInvoice.starih;
                orderreference.IssueDate = siparisissueDate;
                if (siparisid.Value == null)
                { orderreference = null; }
            }
            DateTime duzen;
            if (sendInvoice.ftarih != "")
            {
                duzen = DateTime.Parse(sendInvoice.ftarih);
            }
            else
            {
                duzen = DateTime.Now;
            }
            var cust = new List<DocumentReferenceType>();
            var allowanceCharge = new List<AllowanceChargeType>();
            allowanceCharge.Add(new AllowanceChargeType
            {
                ChargeIndicator = new ChargeIndicatorType { Value = false },
                Amount = new AmountType2 { currencyID = "TRY", Value = 0 }

            });

            //--- Kimlik No Düzeltme ----
            PartyType supplier = new PartyType();
            SignatureType sgns = new SignatureType();
            string vrn;
            vrn = sirketDetay.Rows[0]["efat_vno"].ToString();

            List<PartyIdentificationType> sftpartyidentification = new List<PartyIdentificationType>();
            if (vrn.Trim().Replace("\r\n", "").Length == 11)
            {
                sftpartyidentification.Add(new PartyIdentificationType
                {
                    ID = new IDType { schemeID = "TCKN", Value = vrn.Trim().Replace("\r\n", "") }
                });
            }
            else if (vrn.Trim().Replace("\r\n", "").Length == 10)
            {
                sftpartyidentification.Add(new PartyIdentificationType
                {
                    ID = new IDType { schemeID = "VKN", Value = vrn.Trim().Replace("\r\n", "") }
                });
                sftpartyidentification.Add(new PartyIdentificationType
                {
                    ID = new IDType { schemeID = "MERSISNO", Value = sirketDetay.Rows[0]["mersis"].ToString().Trim().Replace("\r\n", "") }
                });
                sftpartyidentification.Add(new PartyIdentificationType
                {
                    ID = new IDType { schemeID = "TICARETSICILNO", Value = sirketDetay.Rows[0]["sicil"].ToString().Trim().Replace("\r\n", "") }
                });
            }
            else
            {
                return "Hata :Vergi Kimlik No 10 yada 11 Haneli Olmalıdır.";
            }

            supplier.WebsiteURI = new WebsiteURIType() { Value = sirketDetay.Rows[0]["efat_website"].ToString() };
            supplier.PartyIdentification = sftpartyidentification.ToArray();
            supplier.PartyName = new PartyNameType { Name = new NameType1 { Value = sirketDetay.Rows[0]["efat_unvan"].ToString() } };
            supplier.PartyTaxScheme = new PartyTaxSchemeType
            {
                TaxScheme = new TaxSchemeType
                {
                    Name = new NameType1 { Value = sirketDetay.Rows[0]["efat_vf"].ToString() },
                    TaxTypeCode = new TaxTypeCodeType { Value = sirketDetay.Rows[0]["efat_vf"].ToString() }
                }
            };
            supplier.Contact = new ContactType
            {
                ElectronicMail = new ElectronicMailType { Value = sirketDetay.Rows[0]["efat_eposta"].ToString() },
                Telefax = new TelefaxType { Value = sirketDetay.Rows[0]["efat_tel_no"].ToString() },
                Telephone = new TelephoneType { Value = sirketDetay.Rows[0]["efat_fax_no"].ToString() },
            };
            supplier.PostalAddress = new AddressType
            {
                Country = new CountryType { Name = new NameType1 { Value = "TÜRKİYE" } },
                StreetName = new StreetNameType { Value = sirketDetay.Rows[0]["efat_adres"].ToString() },
                BuildingName = new BuildingNameType { Value = "" },
                CitySubdivisionName = new CitySubdivisionNameType { Value = sirketDetay.Rows[0]["efat_ilce"].ToString() },
                CityName = new CityNameType { Value = sirketDetay.Rows[0]["efat_il"].ToString() }
            };

            //--- Gerçek kişi için ---
            if (vrn.Trim().Replace("\r\n", "").Length == 11)
            {
                supplier.Person = new PersonType
                {
                    FirstName = new FirstNameType { Value = sirketDetay.Rows[0]["efat_unvan"].ToString() },
                    FamilyName = new FamilyNameType { Value = "." }
                };
            }
            //--- İmzalayan kısım ---
            sgns.ID = new IDType { schemeID = "VKN_TCKN", Value = vrn.Trim().Replace("\r\n", "") };
            sgns.SignatoryParty = supplier;
            sgns.DigitalSignatureAttachment = new AttachmentType
            {
                ExternalReference = new ExternalReferenceType
                {
                    URI = new URIType { Value = "#Signature_" + Guid.NewGuid().ToString().ToUpperInvariant() }
                }
            };
            var snglist = new List<SignatureType>();
            snglist.Add(sgns);
            //--- Müsteri için bilgiler kısmı ---
            PartyType customer = new PartyType();
            string vrr = sendInvoice.vno;
            List<PartyIdentificationType> partyidentification = new List<PartyIdentificationType>();
            if (vrr.Trim().Replace("\r\n", "").Length == 11)
            {
                partyidentification.Add(new PartyIdentificationType
                {
                    ID = new IDType { schemeID = "TCKN", Value = vrr.Trim().Replace("\r\n", "") }
                });
            }
            else if (vrr.Trim().Replace("\r\n", "").Length == 10)
            {
                partyidentification.Add(new PartyIdentificationType
                {
                    ID = new IDType { schemeID = "VKN", Value = vrr.Trim().Replace("\r\n", "") }
                });
            }
            else
            {
                return "Hata :Vergi Kimlik No 10 yada 11 Haneli Olmalıdır.";
            }
            string web;
            web = "";
            string mail;
            string tel;
            string ilce;
            string vd;
            string il;
            string adres;
            mail = dt_products.Rows[0].Cells["mad"].Value.ToString() + " " + dt_products.Rows[0].Cells["soyad"].Value.ToString();
            vd = dt_products.Rows[0].Cells["vd"].Value.ToString();
            adres = dt_products.Rows[0].Cells["adres"].Value.ToString();
            ilce = dt_products.Rows[0].Cells["ilce"].Value.ToString();
            il = "";
            tel = "";
            if (musDetay.Rows.Count > 0)
            {
                tel = musDetay.Rows[0]["mustlf"].ToString();
                il = musDetay.Rows[0]["mussehir"].ToString();
            }

            customer.WebsiteURI = new WebsiteURIType { Value = web };
            customer.PartyIdentification = partyidentification.ToArray();
            customer.PartyName = new PartyNameType { Name = new NameType1 { Value = mail } };
            customer.PartyTaxScheme = new PartyTaxSchemeType
            {
                TaxScheme = new TaxSchemeType
                {
                    Name = new NameType1 { Value = vd },
                    TaxTypeCode = new TaxTypeCodeType { Value = vd }
                }
            };
            customer.Contact = new ContactType
            {
                ElectronicMail = new ElectronicMailType { Value = eposta },
                Telephone = new TelephoneType { Value = tel },
            };
            customer.PostalAddress = new AddressType
            {
                Country = new CountryType { Name = new NameType1 { Value = "TÜRKİYE" } },
                StreetName = new StreetNameType { Value = adres },
                BuildingName = new BuildingNameType { Value = "" },
                CitySubdivisionName = new CitySubdivisionNameType { Value = ilce },
                CityName = new CityNameType { Value = "" }
            };
            if (vrr.Trim().Replace("\r\n", "").Length == 11)
            {
                customer.Person = new PersonType
                {
                    FirstName = new FirstNameType { Value = mail },
                    FamilyName = new FamilyNameType { Value = "." }
                };
            }

            //--- Alıcı --
            var customerPFT = new CustomerPartyType { Party = customer };
            //--- Teslimat Bilgileri ---

            List<DeliveryType> deliveryList = new List<DeliveryType>();

            if (senaryo.Trim() == "EARSIVFATURA")
            {
                //--- Gönderim Şekli -----
                cust.Add(new DocumentReferenceType
                {
                    ID = new IDType { Value = Guid.NewGuid().ToString().ToUpperInvariant() },
                    IssueDate = new IssueDateType { Value = duzen },
                    DocumentTypeCode = new DocumentTypeCodeType { Value = "GONDERIM_SEKLI" },
                    DocumentType = new DocumentTypeType { Value = gonderim_sekli }
                });
            }
            //--- Ödeme Bilgileri ---

            var paymentMeans = new List<PaymentMeansType>();

            var financialAccount = new FinancialAccountType();
            financialAccount.ID = new IDType { Value = satirlar[5].ToString() };
            financialAccount.CurrencyCode = new CurrencyCodeType { Value = "TRY" };
            paymentMeans.Add(new PaymentMeansType
            {
                PaymentMeansCode = new PaymentMeansCodeType { Value = "ZZZ" },
                InstructionNote = new InstructionNoteType { Value = "" },
                PaymentChannelCode = new PaymentChannelCodeType { Value = "" },
                PaymentDueDate = new PaymentDueDateType { Value = sendInvoice.vtarih },
                PayeeFinancialAccount = financialAccount
            });


            // ---- Tevkifat Varsa ----

            decimal tevkifat = 0;
            decimal percent = 0;
            var WithholdingTotalxml = new List<TaxSubtotalType>();
            var TaxTotal = new List<TaxTotalType>();
            string tycode = "";
            string tyname = "";
            if (kdv_0 + kdv_1 + kdv_8 + kdv_18 != 0)
            {
                percent = Math.Round((100 * (tvk / (kdv_0 + kdv_1 + kdv_8 + kdv_18))), 0);
            }
            else
            {
                percent = Math.Round(100 * tvk);
            }

            if (sendInvoice.ist2 != null && sendInvoice.ist2 != "")
            {
                tycode = sendInvoice.ist2.Substring(0, 3);
                tyname = sendInvoice.ist2.Substring(4, sendInvoice.ist2.Length - 4);
            }
            if (percent > 0)
            {
                tevkifat = Convert.ToDecimal(tvk);
                WithholdingTotalxml.Add(new TaxSubtotalType
                {
                    TaxableAmount = new TaxableAmountType { currencyID = "TRY", Value = Math.Round((kdv_0 + kdv_1 + kdv_8 + kdv_18), 2) },
                    TaxAmount = new TaxAmountType { Value = Math.Round(tevkifat, 2), currencyID = "TRY" },
                    Percent = new PercentType1 { Value = percent },
                    TaxCategory = new TaxCategoryType
                    {
                        TaxScheme = new TaxSchemeType
                        {
                            Name = new NameType1 { Value = tyname },
                            TaxTypeCode = new TaxTypeCodeType { Value = tycode }
                        }
                    }
                });
                TaxTotal.Add(new TaxTotalType
                {
                    TaxAmount = new TaxAmountType { currencyID = "TRY", Value = Math.Round(tevkifat, 2) },
                    TaxSubtotal = WithholdingTotalxml.ToArray()
                });
            }

            //Alıcı Bilgileri

            var buyerCustomer = new CustomerPartyType();

            var partyBuy = new PartyType();
            List<PartyIdentificationType> partylistAlici = new List<PartyIdentificationType>();

            vnoo = sendInvoice.vno;
            if (senaryo.Equals("KAMU") || senaryo != "KAMU")
            {
                partylistAlici.Add(new PartyIdentificationType
                {
                    ID = new IDType { schemeID = vnoo.Trim().Length == 11 ? "TCKN" : "VKN", Value = vnoo }
                });

                partyBuy.PartyIdentification = partylistAlici.ToArray();
                partyBuy.PartyName = new PartyNameType { Name = new NameType1 { Value = sendInvoice.unvan } };
                partyBuy.PostalAddress = new AddressType
                {
                    StreetName = new StreetNameType { Value = "" },
                    CitySubdivisionName = new CitySubdivisionNameType { Value = "" },
                    Country = new CountryType { Name = new NameType1 { Value = "TÜRKİYE" } },
                    CityName = new CityNameType { Value = "" }
                };
                buyerCustomer.Party = partyBuy;
            }
            var extension = new List<UBLExtensionType>();
            extension.Add(new UBLExtensionType()
            {
                ExtensionContent = null
            });
            //--- Zaman ---
            string zmn = System.DateTime.Now.ToLongTimeString();




            //--------- Fatura -------
            InvoiceType invoice = new InvoiceType
            {
                UBLExtensions = extension.ToArray(),

                UBLVersionID = new UBLVersionIDType { Value = "2.1" },
                CustomizationID = new CustomizationIDType { Value = "TR1.2" },
                ProfileID = new ProfileIDType { Value = senaryo.Trim() },
                InvoiceTypeCode = new InvoiceTypeCodeType { Value = sendInvoice.tip },
                CopyIndicator = new CopyIndicatorType { Value = false },
                ID = new IDType { Value = documentId },
                IssueDate = new IssueDateType { Value = duzen },
                IssueTime = new IssueTimeType { Value = Convert.ToDateTime(zmn) },
                UUID = new UUIDType { Value = documentUUID },
                DocumentCurrencyCode = new DocumentCurrencyCodeType { Value = "TRY" },
                LineCountNumeric = new LineCountNumericType { Value = Convert.ToDecimal(invoiceLines.Count) },
                DespatchDocumentReference = despatchNo.ToArray(),
                OrderReference = orderreference,
                AdditionalDocumentReference = cust.ToArray(),
                Delivery = deliveryList.ToArray(),
                AccountingCustomerParty = customerPFT,
                AccountingSupplierParty = new SupplierPartyType { Party = supplier },
                BuyerCustomerParty = buyerCustomer,
                Signature = snglist.ToArray(),
                LegalMonetaryTotal = new MonetaryTotalType
                {
                    LineExtensionAmount = new LineExtensionAmountType { currencyID = "TRY", Value = Math.Round(genel_toplam, 2) },
                    TaxExclusiveAmount = new TaxExclusiveAmountType { currencyID = "TRY", Value = decimal.Round((genel_toplam - iskonto_toplamı), 2) },
                    TaxInclusiveAmount = new TaxInclusiveAmountType { currencyID = "TRY", Value = decimal.Round(toplam_tutar + tevkifat, 2) },
                    AllowanceTotalAmount = new AllowanceTotalAmountType { currencyID = "TRY", Value = decimal.Round(iskonto_toplamı, 2) },
                    PayableAmount = new PayableAmountType { currencyID = "TRY".ToString(), Value = decimal.Round(toplam_tutar, 2) }
                },
                TaxTotal = taxList.ToArray(),
                WithholdingTaxTotal = TaxTotal.ToArray(),
                Note = note.ToArray(),
                PaymentMeans = paymentMeans.ToArray(),
                InvoiceLine = invoiceLines.ToArray(),
                AllowanceCharge = allowanceCharge.ToArray(),
                PricingCurrencyCode = new PricingCurrencyCodeType { Value = "TRY" },
                PricingExchangeRate = new ExchangeRateType
                {
                    SourceCurrencyCode = new SourceCurrencyCodeType { Value = "TRY" },
                    TargetCurrencyCode = new TargetCurrencyCodeType { Value = "TRY" },
                    CalculationRate = new CalculationRateType { Value = 1 },
                    Date = new DateType1 { Value = DateTime.Now }
                }
            };
            //--- Barkod Oluştur ve Ekle ---
            string qrData = InvoiceBarkodManager.InvoiceBarkodCreate(invoice);
            //--- Barkod Oluştur ve Ekle ---
            byte[] buffer = InvoiceBarkodManager.xsltBarkodCevir("general", qrData);
            if (buffer == null)
                return "Hata :Tasarım Hatası!";


            //--- Tasarımı Ekle ---
            cust.Add(new DocumentReferenceType
            {
                ID = new IDType { Value = Guid.NewGuid().ToString().ToUpperInvariant() },
                IssueDate = new IssueDateType { Value = duzen },
                DocumentType = new DocumentTypeType { Value = "Xslt" },
                Attachment = new AttachmentType()
                {
                    EmbeddedDocumentBinaryObject = new EmbeddedDocumentBinaryObjectType()
                    {
                        characterSetCode = "UTF-8",
                        encodingCode = "Base64",
                        filename = documentId + ".xslt",
                        mimeCode = "application/xml",
                        Value = buffer
                    }
                }
            });
            invoice.AdditionalDocumentReference = cust.ToArray();


            _invoiceType = invoice;
            return CreateXml(invoice, zmn.Substring(0, 8));
        }


        public static string CreateXml<T>(T obj, string time)
        {
            XmlSerializerNamespaces nameSpaces = new XmlSerializerNamespaces();
            nameSpaces.Add("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
            nameSpaces.Add("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
            nameSpaces.Add("xades", "http://uri.etsi.org/01903/v1.3.2#");
            nameSpaces.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            nameSpaces.Add("ext", "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2");
            nameSpaces.Add("ds", "http://www.w3.org/2000/09/xmldsig#");
            nameSpaces.Add("cctc", "urn:un:unece:uncefact:documentation:2");
            nameSpaces.Add("gdt", "urn:oasis:names:specification:ubl:schema:xsd:QualifiedDatatypes-2");
            nameSpaces.Add("ubltr", "urn:oasis:names:specification:ubl:schema:xsd:TurkishCustomizationExtensionComponents");
            nameSpaces.Add("udt", "urn:un:unece:uncefact:data:specification:UnqualifiedDataTypesSchemaModule:2");
            {
                XmlSerializer xmlserializer = new XmlSerializer(obj.GetType());
                System.IO.StreamWriter file = new StreamWriter("ubltr.xml");
                xmlserializer.Serialize(file, obj, nameSpaces);
                file.Close();
            }

            XmlDocument doc = new XmlDocument();
            doc.Load("ubltr.xml");

            string formatXml = doc.OuterXml;

            string schedma1 = @"<InvoiceType xmlns:ubltr=""urn:oasis:names:specification:ubl:schema:xsd:TurkishCustomizationExtensionComponents"" xmlns:cctc=""urn:un:unece:uncefact:documentation:2"" xmlns:cbc=""urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2"" xmlns:cac=""urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2"" xmlns:xades=""http://uri.etsi.org/01903/v1.3.2#"" xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:gdt=""urn:oasis:names:specification:ubl:schema:xsd:QualifiedDatatypes-2"" xmlns:ext=""urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2"" xmlns:ds=""http://www.w3.org/2000/09/xmldsig#"" xmlns:udt=""urn:un:unece:uncefact:data:specification:UnqualifiedDataTypesSchemaModule:2"">";

            string schedma = @"<InvoiceType xmlns:ds=""http://www.w3.org/2000/09/xmldsig#"" xmlns:ext=""urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2"" xmlns:cctc=""urn:un:unece:uncefact:documentation:2"" xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:udt=""urn:un:unece:uncefact:data:specification:UnqualifiedDataTypesSchemaModule:2"" xmlns:gdt=""urn:oasis:names:specification:ubl:schema:xsd:QualifiedDatatypes-2"" xmlns:xades=""http://uri.etsi.org/01903/v1.3.2#"" xmlns:ubltr=""urn:oasis:names:specification:ubl:schema:xsd:TurkishCustomizationExtensionComponents"" xmlns:cac=""urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2"" xmlns:cbc=""urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2"">";
            string To_replace = @"<Invoice xmlns:cbc=""urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2"" xmlns:n4=""http://www.altova.com/samplexml/other-namespace"" xmlns:cac=""urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2"" xmlns:xades=""http://uri.etsi.org/01903/v1.3.2#"" xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:ext=""urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2"" xmlns:ds=""http://www.w3.org/2000/09/xmldsig#"" xsi:schemaLocation=""urn:oasis:names:specification:ubl:schema:xsd:Invoice-2 ../xsdrt/maindoc/UBL-Invoice-2.1.xsd"" xmlns=""urn:oasis:names:specification:ubl:schema:xsd:Invoice-2"">";
            // Mono's serializer writes the root's namespace declarations in an order of its own.
            string formatXmls = System.Text.RegularExpressions.Regex.Replace(formatXml.Replace(schedma1, To_replace).ToString().Replace(schedma, To_replace), "<InvoiceType [^>]*>", To_replace);
            string FinalXml = formatXmls.Replace(@"</InvoiceType>", "</Invoice>")
                                         .ToString()
               .Replace("<cbc:IssueTime>" + time + ".0000000+03:00</cbc:IssueTime>", "<cbc:IssueTime>" + time + "</cbc:IssueTime>")
                                       .Replace("<cbc:IssueTime>" + time + ".0000000+02:00</cbc:IssueTime>", "<cbc:IssueTime>" + time + "</cbc:IssueTime>")
                                       .Replace("<cbc:IssueTime>" + time + ".0000000+04:00</cbc:IssueTime>", "<cbc:IssueTime>" + time + "</cbc:IssueTime>")
                                       .Replace("<cbc:IssueTime>" + time + ".0000000+01:00</cbc:IssueTime>", "<cbc:IssueTime>" + time + "</cbc:IssueTime>")
                                        .Replace("<ext:UBLExtensions><ext:UBLExtension /></ext:UBLExtensions>", "<ext:UBLExtensions><ext:UBLExtension><ext:ExtensionContent><auto-generated-wildcard /></ext:ExtensionContent></ext:UBLExtension></ext:UBLExtensions>");

            XmlDocument docss = new XmlDocument();

            docss.Load(new StringReader(FinalXml.ToString()));
            docss.Save("ubltr.xml");

            XmlDocument doppcc = new XmlDocument();

            doppcc.Load(new StringReader(FinalXml.ToString()));
            return doppcc.OuterXml;
        }

    }
}
