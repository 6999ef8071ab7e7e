using renratia;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.ServiceModel;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Xml.Xsl;
using GibUblInvoice;
using XSD_CreditNote;

namespace renratia
{
    class SendadisyonCls
    {
        public static string unitkod;
        private static XSD_CreditNote.CreditNoteType _invoiceType;
        public static string bdrm = "B";
        public static string vnoo = "";
        public static string unv = "";

        public static string efat_gonder(bool gonderilsin, string senaryo, string documentId, DateTime documentDate, string documentUUID
            ,string target_urn ,bool updatefatura ,DataGridView dt_products ,DataTable musDetay ,DataTable sirketDetay ,decimal kdv_1 
            ,decimal kdv_8 ,decimal kdv_18 ,decimal kdv_1_kalem ,decimal kdv_8_kalem ,decimal kdv_18_kalem ,decimal genel_toplam 
            ,decimal toplam_tutar ,decimal iskonto_toplamı ,string gfatno ,string eposta ,string gonderim_sekli ,string[] satirlar 
            ,decimal otv_tut ,decimal otv_tutari ,decimal tvk ,decimal byn ,DateTime vDate ,DateTime iDate, decimal kdv_0_kalem,decimal kdv_0)
        {
            Sendadisyon fat1 = new Sendadisyon();
            evvotia_db dbb = new evvotia_db();
             string UBL = CreateUbl(senaryo, documentId, documentUUID, dt_products, musDetay, sirketDetay, kdv_1, kdv_8, kdv_18, kdv_1_kalem, kdv_8_kalem, kdv_18_kalem, genel_toplam, toplam_tutar, iskonto_toplamı, eposta, gonderim_sekli, satirlar, otv_tut, otv_tutari, tvk, byn, vDate, iDate, kdv_0_kalem, kdv_0);
            // a refused tax number comes back as the error text, not as a document
            if (UBL.StartsWith("Hata :"))
            {
                MessageBox.Show(UBL);
                bdrm = "Z";
                return UBL;
            }
            
            if (gonderilsin)
            {
                HizliService.HizliServiceClient client = new HizliService.HizliServiceClient(); 
                 
              

                using (new OperationContextScope(client.InnerChannel))
                {
                    var httpRequestProperty = new System.ServiceModel.Channels.HttpRequestMessageProperty();
                  
                    httpRequestProperty.Headers.Add("Authorization", "Bearer " + evvotia_fat.tokenn );
                    OperationContext.Current.OutgoingMessageProperties[System.ServiceModel.Channels.HttpRequestMessageProperty.Name] = httpRequestProperty;
                       
                   string alici= "";
                    if (Sendadisyon.vno.Length == 10 || Sendadisyon.vno.Length == 11)
                    {
                        alici = Sendadisyon.vno;
                    }
                    else  {
                        alici = dt_products.Rows[0].Cells["vno"].Value.ToString();
                    }
                    vnoo = alici;
                    List<HizliService.InputDocument> inputDocuments = new List<HizliService.InputDocument>();
                    inputDocuments.Add(new HizliService.InputDocument()
                    {

                        AppType = (senaryo == "EARSIVBELGE" ? 12 : 1),
                          DestinationIdentifier = alici,
                        DestinationUrn = target_urn,
                        SourceUrn = dbb.efat_urn(),
                        DocumentDate = $"{documentDate:yyyy-MM-dd}",
                        DocumentId = documentId,
                        DocumentUUID = documentUUID,
                        IsDraft = false,
                        IsDraftSend = false,
                        LocalId = documentId,
                        UpdateDocument = updatefatura,
                        XmlContent = UBL
                    });
                    fat1 = new Sendadisyon();
                    evvotia_db db = new evvotia_db();
                    var xx = client.SendDocument(inputDocuments.ToArray());
                    if (xx[0].IsSucceeded)
                    {
               
                        if (senaryo == "EARSIVBELGE")
                        {
                            db.eFat(documentUUID, documentId, "ed", Sendadisyon.dfatNo);
                            // an update resends a number already counted: the counter stays
                            if (!updatefatura) db.eadseri(Sendadisyon.belgen);
                            MessageBox.Show("e-Adisyon Gönderim Başarılı"); 
                        }
                        MessageBox.Show("Bilgiler Kaydedildi");
                         bdrm = "B";

                 }
                    else
                    {
                        MessageBox.Show(xx[0].Message);
                        bdrm = "Z";
                    }

                }

            }
            else
            {
                MemoryStream xslI = new MemoryStream();

                StringWriter stringWriter = new StringWriter();

                XslCompiledTransform transform = new XslCompiledTransform();

                XmlDocument xDoc = new XmlDocument();

                byte[] xslArray = System.Text.Encoding.UTF8.GetBytes(File.ReadAllText("adisyon.xslt", System.Text.Encoding.UTF8)); 

                if (xslArray == null)
                    return "Hata :Tasarım Hatası!";

                xslI.Write(xslArray, 0, xslArray.Length);
                xslI.Position = 0;

                xDoc.LoadXml(UBL);


                 
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.DtdProcessing = DtdProcessing.Parse;
                XmlReader reader = XmlReader.Create(xslI, settings);
                transform.Load(reader, XsltSettings.TrustedXslt, new XmlUrlResolver());
                transform.Transform(xDoc.CreateNavigator(), null, stringWriter);
                reader.Close();
                xslI.Close();
                return stringWriter.ToString();

            }
            return "";
        }


        #region E-ADİSYON(CREDIT NOTE YARAT)
        public static string CreateUbl(string senaryo, string documentId, string documentUUID, DataGridView dt_products, DataTable musDetay, DataTable sirketDetay,
            decimal kdv_1, decimal kdv_8, decimal kdv_18, decimal kdv_1_kalem, decimal kdv_8_kalem, decimal kdv_18_kalem, decimal genel_toplam,
            decimal toplam_tutar, decimal iskonto_toplamı, string eposta, string gonderim_sekli, string[] satirlar, decimal otv_tut, decimal otv_tutari,
            decimal tvk, decimal byn, DateTime vDate, DateTime iDate, decimal kdv_0_kalem,decimal kdv_0)
        {
         

            List<TaxSubtotalType> taxSubtotalList = new List<TaxSubtotalType>();

            List<TaxTotalType> lineTaxTotalList = new List<TaxTotalType>();

            if (kdv_1 != 0)
            {
                if (Sendadisyon.fdrm == "Tüccar" || Sendadisyon.fdrm == "Komisyoncu"  )
                {
                    taxSubtotalList.Add(new TaxSubtotalType()
                    {
                        TaxableAmount = new TaxableAmountType() { currencyID = "TRY", Value = Math.Round(kdv_1_kalem, 2) },
                        TaxAmount = new TaxAmountType() { currencyID = "TRY", Value = Math.Round(kdv_1, 2) },
                        Percent = new PercentType1() { Value = Sendadisyon.hro },
                        TaxCategory = new TaxCategoryType()
                        {
                            TaxScheme = new TaxSchemeType()
                            {
                                Name = new NameType1() { Value = "Hal Rüsumu" },
                                TaxTypeCode = new TaxTypeCodeType() { Value = "0015" }
                            }
                        }
                    });
                }
                else
                {
                    taxSubtotalList.Add(new TaxSubtotalType()
                    {
                        TaxableAmount = new TaxableAmountType() { currencyID = "TRY", Value = Math.Round(kdv_1_kalem, 2) },
                        TaxAmount = new TaxAmountType() { currencyID = "TRY", Value = Math.Round(kdv_1, 2) },
                        Percent = new PercentType1() { Value = 1 },
                        TaxCategory = new TaxCategoryType()
                        {
                            TaxScheme = new TaxSchemeType()
                            {
                                Name = new NameType1() { Value = "KDV Tutarı" },
                                TaxTypeCode = new TaxTypeCodeType() { Value = "0015" }
                            }
                        }
                    });
                }
            }

            if (kdv_8 != 0 )
            {
                if (Sendadisyon.fdrm == "Komisyoncu"  )
                {
                    taxSubtotalList.Add(new TaxSubtotalType()
                    {
                        TaxableAmount = new TaxableAmountType() { currencyID = "TRY", Value = Math.Round(kdv_8_kalem, 2) },
                        TaxAmount = new TaxAmountType() { currencyID = "TRY", Value = Math.Round(kdv_8, 2) },
                        Percent = new PercentType1() { Value = Sendadisyon.hko },
                        TaxCategory = new TaxCategoryType()
                        {
                            TaxScheme = new TaxSchemeType()
                            {
                                Name = new NameType1() { Value = "KDV Tutarı" },
                                TaxTypeCode = new TaxTypeCodeType() { Value = "0015" }
                            }
                        }
                    });
                }
                else
                {
                    taxSubtotalList.Add(new TaxSubtotalType()
                    {
                        TaxableAmount = new TaxableAmountType() { currencyID = "TRY", Value = Math.Round(kdv_8_kalem, 2) },
                        TaxAmount = new TaxAmountType() { currencyID = "TRY", Value = Math.Round(kdv_8, 2) },
                        Percent = new PercentType1() { Value = 10 },
                        TaxCategory = new TaxCategoryType()
                        {
                            TaxScheme = new TaxSchemeType()
                            {
                                Name = new NameType1() { Value = "KDV Tutarı" },
                                TaxTypeCode = new TaxTypeCodeType() { Value = "0015" }
                            }
                        }
                    });
                }
            }

           
            if (kdv_0_kalem != 0)
            {
                string val1 = "";
                string val2 = "";
                if (Sendadisyon.ist1 != "")
                {
                    val1 = Sendadisyon.ist1.Substring(0, 3).ToString();
                    val2 = Sendadisyon.ist1.Substring(4, Sendadisyon.ist1.Length - 4).ToString();
                }
                else
                {
                    val1 = "351";
                    val2 = "KDV - İstisna Olmayan Diğer";
                }
                taxSubtotalList.Add(new TaxSubtotalType()
                {
                    TaxableAmount = new TaxableAmountType() { currencyID = "TRY", Value = Math.Round(kdv_0_kalem, 2) },
                    TaxAmount = new TaxAmountType() { currencyID = "TRY", Value = Math.Round(kdv_0, 2) },
                    Percent = new PercentType1() { Value = 0 },
                    TaxCategory = new TaxCategoryType()
                    {

                        TaxScheme = new TaxSchemeType()
                        {
                            Name = new NameType1() { Value = "KDV Tutarı" },
                            TaxTypeCode = new TaxTypeCodeType() { Value = "0015" }
                        },
                        TaxExemptionReasonCode = new TaxExemptionReasonCodeType() { Value = val1 },
                        TaxExemptionReason = new TaxExemptionReasonType() { Value = val2 }
                    }
                });
            }
             
            if (kdv_18 != 0)
            {
                taxSubtotalList.Add(new TaxSubtotalType()
                {
                    TaxableAmount = new TaxableAmountType() { currencyID = "TRY", Value = Math.Round(kdv_18_kalem, 2) },
                    TaxAmount = new TaxAmountType() { currencyID = "TRY", Value = Math.Round(kdv_18, 2) },
                    Percent = new PercentType1() { Value = 20 },
                    TaxCategory = new TaxCategoryType()
                    {
                        TaxScheme = new TaxSchemeType()
                        {
                            Name = new NameType1() { Value = "KDV Tutarı" },
                            TaxTypeCode = new TaxTypeCodeType() { Value = "0015" }
                        }
                    }
                });
            }


            #region ÖTV ESKİ LİSTE
            if (otv_tutari != 0)
            {
                taxSubtotalList.Add(new TaxSubtotalType()
                {
                    TaxableAmount = new TaxableAmountType() { currencyID = "TRY", Value = Math.Round(otv_tutari, 2) },
                    TaxAmount = new TaxAmountType() { currencyID = "TRY", Value = Math.Round(otv_tutari, 2) },
                    Percent = new PercentType1() { Value = 0 },
                        TaxCategory = new TaxCategoryType()
                        {
                            TaxScheme = new TaxSchemeType()
                            {
                                Name = new NameType1() { Value = "Hesaplanan ÖTV 1.Liste" },
                                TaxTypeCode = new TaxTypeCodeType() { Value = "0071" }
                            }
                        }
                });
            }
            #endregion



            #region EĞER KDV  0 BİLE OLSA TAXTOTAL EKLENMELİ !

            if (kdv_1 == 0 && kdv_8 == 0 && kdv_18 == 0 && kdv_0 != 0)
            {
                if (Sendadisyon.ist1 != "")
                {
                    if (Sendadisyon.ist1.Substring(0, 3).ToString() != "")
                    {
                        taxSubtotalList.Add(new TaxSubtotalType()
                        {
                            TaxableAmount = new TaxableAmountType() { currencyID = "TRY", Value = kdv_0_kalem },
                            TaxAmount = new TaxAmountType() { Value = 0, currencyID = "TRY" },
                            Percent = new PercentType1() { Value = 0 },
                            TaxCategory = new TaxCategoryType()
                            {

                                TaxScheme = new TaxSchemeType()
                                {
                                    Name = new NameType1() { Value = "KDV Tutarı" },
                                    TaxTypeCode = new TaxTypeCodeType() { Value = "0015" }
                                },
                                TaxExemptionReasonCode = new TaxExemptionReasonCodeType() { Value = Sendadisyon.ist1.Substring(0, 3).ToString() },
                                TaxExemptionReason = new TaxExemptionReasonType() { Value = Sendadisyon.ist1.Substring(4, Sendadisyon.ist1.Length - 4).ToString() }
                            }
                        });
                    }
                }
            }

            if (kdv_1 == 0 && kdv_8 == 0 && kdv_18 == 0 && kdv_0 == 0)
            {
                string val1 = "351";
                string val2 = "KDV - İstisna Olmayan Diğer";
                if (Sendadisyon.ist1 != "")
                {
                    val1 = Sendadisyon.ist1.Substring(0, 3).ToString();
                    val2 = Sendadisyon.ist1.Substring(4, Sendadisyon.ist1.Length - 4).ToString();
                }
                taxSubtotalList.Add(new TaxSubtotalType()
                {
                    TaxableAmount = new TaxableAmountType() { currencyID = "TRY", Value = 0 },
                    TaxAmount = new TaxAmountType() { Value = 0, currencyID = "TRY" },
                    Percent = new PercentType1() { Value = 0 },
                    TaxCategory = new TaxCategoryType()
                    {

                        TaxScheme = new TaxSchemeType()
                        {
                            Name = new NameType1() { Value = "KDV Tutarı" },
                            TaxTypeCode = new TaxTypeCodeType() { Value = "0015" }
                        },
                        TaxExemptionReasonCode = new TaxExemptionReasonCodeType() { Value = val1 },
                        TaxExemptionReason = new TaxExemptionReasonType() { Value = val2 }
                    }
                });
            }




            #endregion

            if (genel_toplam > 0)
            {
                lineTaxTotalList.Add(new TaxTotalType()
                {
                    TaxAmount = new TaxAmountType() { currencyID = "TRY", Value = Math.Round(kdv_0 + kdv_1 + kdv_8 + kdv_18 + otv_tutari, 2) },
                    TaxSubtotal = taxSubtotalList.ToArray()
                });
            }
            else
            {
                lineTaxTotalList.Add(new TaxTotalType()
                {
                    TaxAmount = new TaxAmountType() { currencyID = "TRY", Value = 0 },
                    TaxSubtotal = taxSubtotalList.ToArray()
                });
            }

            //FATURA MESAJLARI

            List<NoteType> noteList = new List<NoteType>();

            noteList.Add(new NoteType { Value = Sendadisyon.yazi });
            noteList.Add(new NoteType { Value = Sendadisyon.acikla });
           
            noteList.Add(new NoteType { Value = satirlar[0].ToString() });
            noteList.Add(new NoteType { Value = satirlar[1].ToString() });
            noteList.Add(new NoteType { Value = satirlar[2].ToString() });
            noteList.Add(new NoteType { Value = satirlar[3].ToString() });
            noteList.Add(new NoteType { Value = satirlar[4].ToString() });
            noteList.Add(new NoteType { Value = satirlar[5].ToString() });
            // FATURA SATIRLARI //BORÇ SATIRI

            List<CreditNoteLineType> invoiceLines = new List<CreditNoteLineType>();

            for (int i = 0; i < dt_products.Rows.Count; i++)
            {
                #region BİRİM
                unitkod = "C62";
                if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "Adet" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "ADET" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "adet" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "AD." || dt_products.Rows[i].Cells["birim"].Value.ToString() == "ad." || dt_products.Rows[i].Cells["birim"].Value.ToString() == "TANE" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "tane" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "Tane")
                { unitkod = "C62"; }

                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "kg" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "KG" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "Kg" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "KG." || dt_products.Rows[i].Cells["birim"].Value.ToString() == "Kg." || dt_products.Rows[i].Cells["birim"].Value.ToString() == "kg." || dt_products.Rows[i].Cells["birim"].Value.ToString() == "KİLO" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "kilo" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "KILO" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "Kilo")
                { unitkod = "KGM"; }

                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "gr" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "GR" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "Gr" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "GR." || dt_products.Rows[i].Cells["birim"].Value.ToString() == "Gr." || dt_products.Rows[i].Cells["birim"].Value.ToString() == "gr." || dt_products.Rows[i].Cells["birim"].Value.ToString() == "GRAM" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "gram" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "Gram")
                { unitkod = "GRM"; }

                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "lt" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "LT" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "Lt" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "LT." || dt_products.Rows[i].Cells["birim"].Value.ToString() == "Lt." || dt_products.Rows[i].Cells["birim"].Value.ToString() == "lt." || dt_products.Rows[i].Cells["birim"].Value.ToString() == "litre" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "LİTRE" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "Litre")
                { unitkod = "LTR"; }

                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "mt" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "MT" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "Mt" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "MT." || dt_products.Rows[i].Cells["birim"].Value.ToString() == "Mt." || dt_products.Rows[i].Cells["birim"].Value.ToString() == "mt." || dt_products.Rows[i].Cells["birim"].Value.ToString() == "metre" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "METRE" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "Metre")
                { unitkod = "MTR"; }

                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "m2" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "M2" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "metrekare" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "METREKARE" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "m^2" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "M^2" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "metre^2" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "METRE^2")
                { unitkod = "MTK"; }

                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "m3" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "M3" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "metreküp" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "METREKÜP" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "m^3" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "M^3" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "metre^3" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "METRE^3")
                { unitkod = "MTQ"; }

                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "ton" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "tn" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "TON" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "TN" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "Ton")
                { unitkod = "TNE"; }

                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "Çuval" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "ÇUVAL" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "çuval" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "Torba" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "TORBA" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "torba")
                { unitkod = "BG"; }

                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "Paket" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "PAKET" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "paket" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "PK" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "pk" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "PK." || dt_products.Rows[i].Cells["birim"].Value.ToString() == "pk.")
                { unitkod = "PK"; }

                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "Rulo" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "RULO" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "rulo" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "Rl." || dt_products.Rows[i].Cells["birim"].Value.ToString() == "RL." || dt_products.Rows[i].Cells["birim"].Value.ToString() == "rl.")
                { unitkod = "DRL"; }

                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "Sandık" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "SANDIK" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "sandık")
                { unitkod = "CR"; }

                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "Kamyon" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "KAMYON" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "kamyon")
                { unitkod = "TC"; }


                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "Kasa" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "KASA" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "kasa")
                { unitkod = "CR"; }

                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "Karton Kasa" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "KARTON KASA" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "karton kasa" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "Karton kasa" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "KARTON kasa")
                { unitkod = "DK"; }

                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "Meyve Kasası" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "MEYVE KASASI" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "meyve kasası" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "Meyve kasası" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "MEYVE kasası")
                { unitkod = "FC"; }


                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "Teneke" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "TENEKE" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "teneke" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "TNK." || dt_products.Rows[i].Cells["birim"].Value.ToString() == "TNK" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "tnk" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "tnk.")
                { unitkod = "TN"; }

                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "Bidon" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "BİDON" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "bidon" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "BIDON" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "bıdon" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "Bıdon")
                { unitkod = "DR"; }

                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "Kova" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "KOVA" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "kova")
                { unitkod = "BJ"; }
                #endregion
                List<TaxSubtotalType> taxSubtotalList2 = new List<TaxSubtotalType>();

                if (dt_products.Rows[i].Cells["kdv_tutari"].Value != null)
                {
                    if (Math.Round(Convert.ToDecimal(dt_products.Rows[i].Cells["kdv_tutari"].Value.ToString()), 2) != 0)
                    {
                        taxSubtotalList2.Add(new TaxSubtotalType()
                        {
                            TaxableAmount = new TaxableAmountType() { currencyID = "TRY", Value = Math.Round(decimal.Parse(dt_products.Rows[i].Cells["haric_tutar"].Value.ToString()), 2) },
                            TaxAmount = new TaxAmountType() { currencyID = "TRY", Value = Math.Round(Convert.ToDecimal(dt_products.Rows[i].Cells["kdv_tutari"].Value.ToString()), 2) },
                            Percent = new PercentType1() { Value = Convert.ToDecimal(dt_products.Rows[i].Cells["kdv"].Value.ToString()) },
                            TaxCategory = new TaxCategoryType()
                            {
                                TaxScheme = new TaxSchemeType()
                                {
                                    Name = new NameType1() { Value = "KDV Tutarı" },
                                    TaxTypeCode = new TaxTypeCodeType() { Value = "0015" }
                                }
                            }
                        });
                    }
                }







                #region E-DÖNÜŞÜMDAN OLMAYAN NORMAL FATURA

                if (dt_products.Rows[i].Cells["kdv_tutari"].Value != null)
                {
                    if (Math.Round(Convert.ToDecimal(dt_products.Rows[i].Cells["kdv_tutari"].Value.ToString()), 2) == 0)
                    {
                        string val1 = "";
                        string val2 = "";
                        if (Sendadisyon.ist1 != "")
                        {
                            val1 = Sendadisyon.ist1.Substring(0, 3).ToString();
                            val2 = Sendadisyon.ist1.Substring(4, Sendadisyon.ist1.Length - 4).ToString();
                        }
                        else
                        {
                            val1 = "351";
                            val2 = "KDV - İstisna Olmayan Diğer";
                        }
                        taxSubtotalList2.Add(new TaxSubtotalType()
                        {
                            TaxableAmount = new TaxableAmountType() { currencyID = "TRY", Value = 0 },
                            TaxAmount = new TaxAmountType() { Value = 0, currencyID = "TRY" },
                            Percent = new PercentType1() { Value = 0 },
                            TaxCategory = new TaxCategoryType()
                            {

                                TaxScheme = new TaxSchemeType()
                                {
                                    Name = new NameType1() { Value = "KDV Tutarı" },
                                    TaxTypeCode = new TaxTypeCodeType() { Value = "0015" }
                                },
                                TaxExemptionReasonCode = new TaxExemptionReasonCodeType() { Value = val1 },
                                TaxExemptionReason = new TaxExemptionReasonType() { Value = val2 }
                            }
                        });
                    }
                }

                #endregion
                if (otv_tut != 0)
                {
                    if (dt_products.Rows[i].Cells["otv_tutari"].Value != null)
                    {
                        taxSubtotalList2.Add(new TaxSubtotalType()
                        {
                            TaxableAmount = new TaxableAmountType() { currencyID = "TRY", Value = Math.Round(decimal.Parse(dt_products.Rows[i].Cells["otv_tutari"].Value.ToString()), 2) },
                            TaxAmount = new TaxAmountType() { currencyID = "TRY", Value = Math.Round(decimal.Parse(dt_products.Rows[i].Cells["otv_tutari"].Value.ToString()), 2) },
                            Percent = new PercentType1() { Value = 0 },
                            TaxCategory = new TaxCategoryType()
                            {
                                TaxScheme = new TaxSchemeType()
                                {
                                    Name = new NameType1() { Value = "ÖTV 1.Liste" },
                                    TaxTypeCode = new TaxTypeCodeType() { Value = "0071" }
                                }
                            }
                        });
                    }
                }



                decimal iskonto = 0;
                iskonto = Convert.ToDecimal(dt_products.Rows[i].Cells["iskonto"].Value.ToString());
                iskonto = (iskonto / 100);

                List<AllowanceChargeType> AllowanceChargetypelist = new List<AllowanceChargeType>();
                AllowanceChargetypelist.Add(new AllowanceChargeType()
                {
                    ChargeIndicator = new ChargeIndicatorType() { Value = false },
                    MultiplierFactorNumeric = new MultiplierFactorNumericType() { Value = Math.Round(iskonto, 2) },
                    Amount = new AmountType2() { currencyID = "TRY", Value = Math.Round(Convert.ToDecimal(dt_products.Rows[i].Cells["iskonto_tutari"].Value.ToString()), 2) },
                    AllowanceChargeReason = new AllowanceChargeReasonType() { Value = "İSKONTO AÇIKLAMA" },
                    BaseAmount = new BaseAmountType() { currencyID = "TRY", Value = Math.Round(Convert.ToDecimal(dt_products.Rows[i].Cells["haric_tutar"].Value.ToString()), 2) }
                });

                string tcklm = "", knklm = "";
                if (dt_products.Rows[i].Cells["tc"].Value.ToString() != "" && dt_products.Rows[i].Cells["tc"].Value.ToString() != "YOK" && dt_products.Rows[i].Cells["tc"].Value.ToString() != "yok" && dt_products.Rows[i].Cells["tc"].Value.ToString() != "0")
                {
                    tcklm = "TC:" + dt_products.Rows[i].Cells["tc"].Value.ToString() + " ";
                }
                if (dt_products.Rows[i].Cells["kunye"].Value.ToString() != "" && dt_products.Rows[i].Cells["kunye"].Value.ToString() != "YOK" && dt_products.Rows[i].Cells["kunye"].Value.ToString() != "yok" && dt_products.Rows[i].Cells["kunye"].Value.ToString() != "0")
                {
                    knklm = "KNY:" + dt_products.Rows[i].Cells["kunye"].Value.ToString() + "  ";
                }

                List<TaxTotalType> invoicelinetaxtotallist = new List<TaxTotalType>();
                invoicelinetaxtotallist.Add(new TaxTotalType()
                {
                    TaxAmount = new TaxAmountType() { Value = Math.Round(Convert.ToDecimal(dt_products.Rows[i].Cells["kdv_tutari"].Value.ToString()), 2), currencyID = "TRY" },
                    TaxSubtotal = taxSubtotalList2.ToArray()
                });

                invoiceLines.Add(new CreditNoteLineType()
                {
                    ID = new IDType() { Value = (i + 1).ToString() },
                    Item = new ItemType() { Name = new NameType1() { Value = tcklm + knklm + dt_products.Rows[i].Cells["malad"].Value.ToString() } },
                    CreditedQuantity = new CreditedQuantityType() { unitCode = unitkod, Value = Convert.ToDecimal(dt_products.Rows[i].Cells["miktart"].Value.ToString()) },
                    LineExtensionAmount = new LineExtensionAmountType() { currencyID = "TRY", Value = Math.Round(Convert.ToDecimal(dt_products.Rows[i].Cells["haric_tutar"].Value.ToString()), 2) },
                    TaxTotal = invoicelinetaxtotallist.ToArray(),
                    AllowanceCharge = AllowanceChargetypelist.ToArray(),
                      Price = new PriceType() { PriceAmount = new PriceAmountType() { currencyID = "TRY", Value = Math.Round(Convert.ToDecimal(dt_products.Rows[i].Cells["bfiyat"].Value.ToString()), 5) } }
                });
            }

            //FATURA OPSİYONEL ALANLARI

            List<DocumentReferenceType> despatchDocumentReferencetypelist = new List<DocumentReferenceType>();
            if (Sendadisyon.irsaliyeno != "")
            {
                DateTime dtirsaliye = DateTime.Now;
                despatchDocumentReferencetypelist.Add(new DocumentReferenceType()
                {
                    ID = new IDType() { Value = Sendadisyon.irsaliyeno },
                    IssueDate = new IssueDateType() { Value = dtirsaliye }
                });
            }





            OrderReferenceType orderreference = new OrderReferenceType();
            IDType siparisid = new IDType();
            IssueDateType siparisissueDate = new IssueDateType();
            siparisid.Value = Sendadisyon.dfatNo;
            orderreference.ID = siparisid;
            siparisissueDate.Value = Sendadisyon.starih;
            orderreference.IssueDate = siparisissueDate;

            if (siparisid.Value == null)
            {
                orderreference = null;
            }
            // Issue Date

            DateTime issueDate;
            if (Sendadisyon.ftarih != "") issueDate = DateTime.Parse(Sendadisyon.ftarih); else issueDate = DateTime.Now; ;


            List<DocumentReferenceType> additionalDocumentReferenceTypesList = new List<DocumentReferenceType>();

            List<AllowanceChargeType> allowanceCharges = new List<AllowanceChargeType>();
            allowanceCharges.Add(new AllowanceChargeType()
            {
                ChargeIndicator = new ChargeIndicatorType() { Value = false },
                Amount = new AmountType2() { currencyID = "TRY", Value = 0 }
            });

            // Suplier
            PartyType supplier = new PartyType();



            SignatureType signature = new SignatureType();

            string supplierVKNumber = sirketDetay.Rows[0]["efat_vno"].ToString();

            List<PartyIdentificationType> supplierpartyIdentification = new List<PartyIdentificationType>();
            if (supplierVKNumber.Trim().Replace("\r\n", "").Length == 11)
            {
                supplierpartyIdentification.Add(new PartyIdentificationType() { ID = new IDType() { schemeID = "TCKN", Value = supplierVKNumber.Trim().Replace("\r\n", "") } });
            }
            else if (supplierVKNumber.Trim().Replace("\r\n", "").Length == 10)
            {
                supplierpartyIdentification.Add(new PartyIdentificationType() { ID = new IDType() { schemeID = "VKN", Value = supplierVKNumber.Trim().Replace("\r\n", "") } });
                supplierpartyIdentification.Add(new PartyIdentificationType() { ID = new IDType() { schemeID = "MERSISNO", Value = sirketDetay.Rows[0]["mersis"].ToString().Trim().Replace("\r\n", "") } });
                supplierpartyIdentification.Add(new PartyIdentificationType() { ID = new IDType() { schemeID = "TICARETSICILNO", Value = sirketDetay.Rows[0]["sicil"].ToString().Trim().Replace("\r\n", "") } });
            }
            else
            {
                return "Hata :Vergi Kimlik No 10 yada 11 Haneli Olmalıdır.";
            }

            supplier.WebsiteURI = new WebsiteURIType() { Value = sirketDetay.Rows[0]["efat_website"].ToString() };
            supplier.PartyIdentification = supplierpartyIdentification.ToArray();

            supplier.PartyName = new PartyNameType()
            {
                Name = new NameType1()
                {
                    Value = sirketDetay.Rows[0]["efat_unvan"].ToString()
                }
            };

            supplier.PartyTaxScheme = new PartyTaxSchemeType()
            {
                TaxScheme = new TaxSchemeType()
                {
                    Name = new NameType1()
                    {
                        Value = sirketDetay.Rows[0]["efat_vf"].ToString()
                    },
                    TaxTypeCode = new TaxTypeCodeType()
                    {
                        Value = sirketDetay.Rows[0]["efat_vf"].ToString()
                    },

                }
            };

            supplier.Contact = new ContactType()
            {
                ElectronicMail = new ElectronicMailType()
                {
                    Value = sirketDetay.Rows[0]["efat_eposta"].ToString()
                },
                Telefax = new TelefaxType()
                {
                    Value = sirketDetay.Rows[0]["efat_fax_no"].ToString()
                },
                Telephone = new TelephoneType()
                {
                    Value = sirketDetay.Rows[0]["efat_tel_no"].ToString()
                }
            };



            supplier.PostalAddress = new AddressType()
            {
                Country = new CountryType() { Name = new NameType1() { Value = "TÜRKİYE" } },
                StreetName = new StreetNameType()
                {
                    Value = sirketDetay.Rows[0]["efat_adres"].ToString()
                },
                BuildingName = new BuildingNameType() { Value = "" },
                CitySubdivisionName = new CitySubdivisionNameType()
                {
                    Value = sirketDetay.Rows[0]["efat_ilce"].ToString()
                },
                CityName = new CityNameType()
                {
                    Value = sirketDetay.Rows[0]["efat_il"].ToString()
                }
            };

            if (supplierVKNumber.Trim().Replace("\r\n", "").Length == 11)
            {
                supplier.Person = new PersonType()
                {
                    FirstName = new FirstNameType() { Value = sirketDetay.Rows[0]["efat_unvan"].ToString() },
                    FamilyName = new FamilyNameType() { Value = "." }
                };
            }


            // İmzalı İlk Alanlar  

            signature.ID = new IDType() { schemeID = "VKN_TCKN", Value = supplierVKNumber.Trim().Replace("\r\n", "") };
            SupplierPartyType supplierParty = new SupplierPartyType();
            supplierParty.Party = supplier;

            signature.SignatoryParty = supplier;
            signature.DigitalSignatureAttachment = new AttachmentType()
            {
                ExternalReference = new ExternalReferenceType()
                {
                    URI = new URIType()
                    {
                        Value = "#Signature_" + Guid.NewGuid().ToString().ToUpperInvariant()
                    }
                }
            };

            // İmzalı İlk Alanlar
            List<SignatureType> signatureList = new List<SignatureType>();
            signatureList.Add(signature);

            SupplierPartyType sellerSupplierParty = new SupplierPartyType();
            #region GARSON MASA


            if (!String.IsNullOrEmpty(Sendadisyon.masa) && !String.IsNullOrEmpty(Sendadisyon.garson))
            {
                List<PartyIdentificationType> partyIdentificationTypeList = new List<PartyIdentificationType>();
                PartyType party = new PartyType();



                if (!String.IsNullOrEmpty(Sendadisyon.masa))
                {
                    partyIdentificationTypeList.Add(new PartyIdentificationType()
                    {
                        ID = new IDType
                        {
                            schemeID = "MASA_NO",
                            Value = Sendadisyon.masa
                        }
                    });
                }

                if (!String.IsNullOrEmpty(Sendadisyon.garson))
                {
                    partyIdentificationTypeList.Add(new PartyIdentificationType()
                    {
                        ID = new IDType
                        {
                            schemeID = "KULLANICI",
                            Value = Sendadisyon.garson
                        }
                    });
                }


                party.PartyIdentification = partyIdentificationTypeList.ToArray();
                party.PostalAddress = supplier.PostalAddress;
                party.Person = supplier.Person;

                sellerSupplierParty.Party = party;

            }
            #endregion


            // Customer
            PartyType customer = new PartyType();
            string customerVKNumber = Sendadisyon.vno;

            List<PartyIdentificationType> customerpartyIdentification = new List<PartyIdentificationType>();
            if (customerVKNumber.Trim().Replace("\r\n", "").Length == 11)
            {
                customerpartyIdentification.Add(new PartyIdentificationType() { ID = new IDType() { schemeID = "TCKN", Value = customerVKNumber.Trim().Replace("\r\n", "") } });
            }
            else if (customerVKNumber.Trim().Replace("\r\n", "").Length == 10)
            {
                customerpartyIdentification.Add(new PartyIdentificationType() { ID = new IDType() { schemeID = "VKN", Value = customerVKNumber.Trim().Replace("\r\n", "") } });
            }
            else
            {
                return "Hata :Vergi Kimlik No 10 yada 11 Haneli Olmalıdır.";
            }

            string customerweb = "",
             customername = "",
            customerVergiDairesi = "",
            customerPhone = "",
            customerMail = "",
            customerstreetname = "",
            customersubcityname = "",
            customercityname = "";


            customername =  dt_products.Rows[0].Cells["mad"].Value.ToString() + " " +   dt_products.Rows[0].Cells["soyad"].Value.ToString();
            customerVergiDairesi = dt_products.Rows[0].Cells["vd"].Value.ToString();
            customerstreetname = dt_products.Rows[0].Cells["adres"].Value.ToString();
            customersubcityname = dt_products.Rows[0].Cells["ilce"].Value.ToString();

            if (musDetay.Rows.Count > 0)
            {
                customerPhone = musDetay.Rows[0]["mustlf"].ToString();
                customercityname = musDetay.Rows[0]["mussehir"].ToString();
            }

            customer.WebsiteURI = new WebsiteURIType() { Value = customerweb };

            customer.PartyIdentification = customerpartyIdentification.ToArray();

            customer.PartyName = new PartyNameType()
            {
                Name = new NameType1()
                {
                    Value = customername
                }
            };

            customer.PartyTaxScheme = new PartyTaxSchemeType()
            {
                TaxScheme = new TaxSchemeType()
                {
                    Name = new NameType1()
                    {
                        Value = customerVergiDairesi
                    },
                    TaxTypeCode = new TaxTypeCodeType()
                    {
                        Value = customerVergiDairesi
                    },

                }
            };

            customer.Contact = new ContactType()
            {
                ElectronicMail = new ElectronicMailType()
                {
                    Value = eposta
                },
                Telephone = new TelephoneType()
                {
                    Value = customerPhone
                }
            };


            customer.PostalAddress = new AddressType()
            {
                Country = new CountryType() { Name = new NameType1() { Value = "TÜRKİYE" } },
                StreetName = new StreetNameType()
                {
                    Value = customerstreetname
                },
                BuildingName = new BuildingNameType() { Value = "" },
                CitySubdivisionName = new CitySubdivisionNameType()
                {
                    Value = customersubcityname
                },
                CityName = new CityNameType()
                {
                    Value = ""
                }
            };

            if (customerVKNumber.Trim().Replace("\r\n", "").Length == 11)
            {
                customer.Person = new PersonType()
                {
                    FirstName = new FirstNameType() { Value = customername },
                    FamilyName = new FamilyNameType() { Value = "." }
                };
            }


            // Customer
            CustomerPartyType customerPartyType = new CustomerPartyType();
            customerPartyType.Party = customer;

            //----------------DELIVERY------------------------


            List<DeliveryType> deliveryTypelist = new List<DeliveryType>();
            if (senaryo.Trim() == "EARSIVFATURA")
            {

                #region Eğer Gönderim Şekli Varsa Referans Yaratılacak

                additionalDocumentReferenceTypesList.Add(new DocumentReferenceType()
                {
                    ID = new IDType() { Value = Guid.NewGuid().ToString().ToUpperInvariant() },
                    IssueDate = new IssueDateType() { Value = issueDate },
                    DocumentTypeCode = new DocumentTypeCodeType() { Value = "GONDERIM_SEKLI" },
                    DocumentType = new DocumentTypeType() { Value = gonderim_sekli }//sending_type
                });

                #endregion



            }

            // Payment Means
            List<PaymentMeansType> paymentMeansList = new List<PaymentMeansType>();
            FinancialAccountType financialAccount = new FinancialAccountType();
            financialAccount.ID = new IDType() { Value = satirlar[5].ToString() };//IBAN NO
            financialAccount.CurrencyCode = new CurrencyCodeType() { Value = "TRY" };
            paymentMeansList.Add(new PaymentMeansType()
            {
                PaymentMeansCode = new PaymentMeansCodeType() { Value = "ZZZ" },
                InstructionNote = new InstructionNoteType() { Value = "" },
                PaymentChannelCode = new PaymentChannelCodeType() { Value = "" },
                PaymentDueDate = new PaymentDueDateType() { Value = Sendadisyon.vtarih },

                PayeeFinancialAccount = financialAccount
            });

            // Tax Total => Invoice 2011´dan terscine olusuyor
            decimal vergiTutari = 0;
            decimal kdvOrani = 0;

            if ((kdv_0 + kdv_1 + kdv_8 + kdv_18) != 0)
            {
                kdvOrani = Math.Round(100 * (tvk / (kdv_0 + kdv_1 + kdv_8 + kdv_18)), 0);
            }
            else
            {
                kdvOrani = Math.Round(100 * tvk);
            }

            List<TaxSubtotalType> invoiceTaxSubtotalList = new List<TaxSubtotalType>();
            List<TaxTotalType> invoiceTaxTotalList = new List<TaxTotalType>();
            string tVk = "";
            string tVd = "";


            if (Sendadisyon.ist2 != null && Sendadisyon.ist2 != "")
            {
                tVk = Sendadisyon.ist2.Substring(0, 3);
                tVd = Sendadisyon.ist2.Substring(4, Sendadisyon.ist2.Length - 4);
            }

            if (kdvOrani > 0)
            {
                vergiTutari = Convert.ToDecimal(tvk);

                invoiceTaxSubtotalList.Add(new TaxSubtotalType()
                {
                    TaxableAmount = new TaxableAmountType() { currencyID = "TRY", Value = Math.Round(kdv_0 + kdv_1 + kdv_8 + kdv_18, 2) },
                    TaxAmount = new TaxAmountType() { Value = Math.Round(vergiTutari, 2), currencyID = "TRY" },
                    Percent = new PercentType1() { Value = kdvOrani },
                    TaxCategory = new TaxCategoryType()
                    {
                        TaxScheme = new TaxSchemeType() { Name = new NameType1() { Value = tVd }, TaxTypeCode = new TaxTypeCodeType() { Value = tVk } }
                    }
                });

                invoiceTaxTotalList.Add(new TaxTotalType()
                {
                    TaxAmount = new TaxAmountType() { currencyID = "TRY", Value = Math.Round(vergiTutari, 2) },
                    TaxSubtotal = invoiceTaxSubtotalList.ToArray()
                });
            }


            // Invoice
            CustomerPartyType buyerCustomerParty = new CustomerPartyType();
            // Customer
            PartyType buyer = new PartyType();




            List<PartyIdentificationType> partyIdentificationBuyer = new List<PartyIdentificationType>();
            vnoo = Sendadisyon.vno;
            

            if ( senaryo.Equals("KAMU") || senaryo != "KAMU")
            {
                partyIdentificationBuyer.Add(new PartyIdentificationType()
                {
                    ID = new IDType
                    {
                        schemeID = vnoo.Trim().Length == 11 ? "TCKN" : "VKN",
                        Value = vnoo
                    }
                });

                buyer.PartyIdentification = partyIdentificationBuyer.ToArray();

                buyer.PartyName = new PartyNameType()
                {
                    Name = new NameType1() { Value = Sendadisyon.unvan }
                };

                // Buyer Postal Adress

                buyer.PostalAddress = new AddressType()
                {
                    StreetName = new StreetNameType()
                    {
                        Value = ""
                    },
                    CitySubdivisionName = new CitySubdivisionNameType()
                    {
                        Value = ""
                    },
                    Country = new CountryType()
                    {
                        Name = new NameType1()
                        {
                            Value = "TÜRKİYE"
                        }
                    },
                    CityName = new CityNameType()
                    {
                        Value = ""
                    }
                };
                buyerCustomerParty.Party = buyer;
            }

            UBLExtensionType extensionContent = new UBLExtensionType();
            extensionContent.ExtensionContent = null;

            List<UBLExtensionType> ublExtensionList = new List<UBLExtensionType>();
            ublExtensionList.Add(extensionContent);

            string time = DateTime.Now.ToLongTimeString();


            CreditNoteType invoice = new CreditNoteType()
            {
                UBLExtensions = ublExtensionList.ToArray(),
                UBLVersionID = new UBLVersionIDType() { Value = "2.1" },
                CustomizationID = new CustomizationIDType() { Value = "TR1.2" },
                ProfileID = new ProfileIDType() { Value = senaryo.Trim() },
                CreditNoteTypeCode = new CreditNoteTypeCodeType() { Value = Sendadisyon.tip },
                CopyIndicator = new CopyIndicatorType() { Value = false },
                ID = new IDType() { Value = documentId },
                IssueDate = new IssueDateType() { Value = issueDate },
                IssueTime = new IssueTimeType() { Value = Convert.ToDateTime(time) },
                UUID = new UUIDType() { Value = documentUUID },
                DocumentCurrencyCode = new DocumentCurrencyCodeType() { Value = "TRY" },
                LineCountNumeric = new LineCountNumericType() { Value = Convert.ToDecimal(invoiceLines.Count) },

                DespatchDocumentReference = despatchDocumentReferencetypelist.ToArray(),//irsaliye

                OrderReference = orderreference,//otel sipariş no ve sipariş tarihi

                AdditionalDocumentReference = additionalDocumentReferenceTypesList.ToArray(),

                Delivery = deliveryTypelist.ToArray(),


                AccountingCustomerParty = customerPartyType,

                AccountingSupplierParty = supplierParty,


                SellerSupplierParty = sellerSupplierParty, //garson masa numarası

                BuyerCustomerParty = buyerCustomerParty,



                Signature = signatureList.ToArray(),
                LegalMonetaryTotal = new MonetaryTotalType()
                {
                    LineExtensionAmount = new LineExtensionAmountType() { currencyID = "TRY", Value = Math.Round(genel_toplam, 2) }
                    ,
                    TaxExclusiveAmount = new TaxExclusiveAmountType() { currencyID = "TRY", Value = decimal.Round(genel_toplam - iskonto_toplamı, 2) }
                    ,
                    TaxInclusiveAmount = new TaxInclusiveAmountType() { currencyID = "TRY", Value = decimal.Round(toplam_tutar + vergiTutari, 2) },
                    AllowanceTotalAmount = new AllowanceTotalAmountType() { currencyID = "TRY", Value = decimal.Round(iskonto_toplamı, 2) }
                    ,
                    PayableAmount = new PayableAmountType() { currencyID = "TRY".ToString(), Value = decimal.Round(toplam_tutar, 2) }
                }
                ,

                // Buyer => InvoiceRecipient
                TaxTotal = lineTaxTotalList.ToArray(),
                Note = noteList.ToArray(),
                PaymentMeans = paymentMeansList.ToArray(),
                CreditNoteLine = invoiceLines.ToArray(),
                AllowanceCharge = allowanceCharges.ToArray(),
                PricingCurrencyCode = new PricingCurrencyCodeType() { Value = "TRY" },
                PricingExchangeRate = new ExchangeRateType()
                {
                    SourceCurrencyCode = new SourceCurrencyCodeType { Value = "TRY" },
                    TargetCurrencyCode = new TargetCurrencyCodeType { Value = ("TRY").ToString() },
                    CalculationRate = new CalculationRateType { Value = 1 },
                    Date = new DateType1 { Value = DateTime.Now },
                }
            };

            // XSLT Gomulu
            byte[] xsltArray = System.Text.Encoding.UTF8.GetBytes(File.ReadAllText("adisyon.xslt", System.Text.Encoding.UTF8));

            if (xsltArray == null)
                return "Hata :Tasarım Hatası!";

            else
            {
                additionalDocumentReferenceTypesList.Add(new DocumentReferenceType()
                {
                    ID = new IDType() { Value = Guid.NewGuid().ToString().ToUpperInvariant() },
                    IssueDate = new IssueDateType() { Value = issueDate },
                    DocumentType = new DocumentTypeType() { Value = "Xslt" },
                    Attachment = new AttachmentType()
                    {
                        EmbeddedDocumentBinaryObject = new EmbeddedDocumentBinaryObjectType()
                        {
                            characterSetCode = "UTF-8",
                            encodingCode = "Base64",
                            filename = documentId + ".xslt",
                            mimeCode = "application/xml",
                            Value = xsltArray
                        }
                    }
                });

                invoice.AdditionalDocumentReference = additionalDocumentReferenceTypesList.ToArray();


                _invoiceType = invoice;
                return CreateXml<CreditNoteType>(invoice, time.Substring(0, 8));
            }
        }

        public static string CreateXml<T>(T obj, string time)
        {
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
            ns.Add("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
            ns.Add("xades", "http://uri.etsi.org/01903/v1.3.2#");
            ns.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            ns.Add("ext", "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2");
            ns.Add("ds", "http://www.w3.org/2000/09/xmldsig#");
            ns.Add("cctc", "urn:un:unece:uncefact:documentation:2");
            ns.Add("gdt", "urn:oasis:names:specification:ubl:schema:xsd:QualifiedDatatypes-2");
            ns.Add("ubltr", "urn:oasis:names:specification:ubl:schema:xsd:TurkishCustomizationExtensionComponents");
            ns.Add("udt", "urn:un:unece:uncefact:data:specification:UnqualifiedDataTypesSchemaModule:2");

            XmlSerializer xsSubmit = new XmlSerializer(obj.GetType());
            StreamWriter writer = new StreamWriter("ubltr.xml");
            xsSubmit.Serialize(writer, obj, ns);
            writer.Close();

            XmlDocument doc = new XmlDocument();
            doc.Load("ubltr.xml");

            string formatXml = doc.OuterXml;
            string refrncctc = "<InvoiceType xmlns:ubltr=\"urn:oasis:names:specification:ubl:schema:xsd:TurkishCustomizationExtensionComponents\" xmlns:cctc=\"urn:un:unece:uncefact:documentation:2\" xmlns:cbc=\"urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2\" xmlns:cac=\"urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2\" xmlns:xades=\"http://uri.etsi.org/01903/v1.3.2#\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:gdt=\"urn:oasis:names:specification:ubl:schema:xsd:QualifiedDatatypes-2\" xmlns:ext=\"urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2\" xmlns:ds=\"http://www.w3.org/2000/09/xmldsig#\" xmlns:udt=\"urn:un:unece:uncefact:data:specification:UnqualifiedDataTypesSchemaModule:2\">";
            string refrncctc1 = "<Invoice xmlns:cbc=\"urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2\" xmlns:n4=\"http://www.altova.com/samplexml/other-namespace\" xmlns:cac=\"urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2\" xmlns:xades=\"http://uri.etsi.org/01903/v1.3.2#\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:ext=\"urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2\" xmlns:ds=\"http://www.w3.org/2000/09/xmldsig#\" xsi:schemaLocation=\"urn:oasis:names:specification:ubl:schema:xsd:Invoice-2 ../xsdrt/maindoc/UBL-Invoice-2.1.xsd\" xmlns=\"urn:oasis:names:specification:ubl:schema:xsd:Invoice-2\">";
            string refrncctc3 = "<InvoiceType xmlns:ds=\"http://www.w3.org/2000/09/xmldsig#\" xmlns:ext=\"urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2\" xmlns:cctc=\"urn:un:unece:uncefact:documentation:2\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:udt=\"urn:un:unece:uncefact:data:specification:UnqualifiedDataTypesSchemaModule:2\" xmlns:gdt=\"urn:oasis:names:specification:ubl:schema:xsd:QualifiedDatatypes-2\" xmlns:xades=\"http://uri.etsi.org/01903/v1.3.2#\" xmlns:ubltr=\"urn:oasis:names:specification:ubl:schema:xsd:TurkishCustomizationExtensionComponents\" xmlns:cac=\"urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2\" xmlns:cbc=\"urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2\">";
            string refrncctc2 = "<Invoice xmlns:cbc=\"urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2\" xmlns:n4=\"http://www.altova.com/samplexml/other-namespace\" xmlns:cac=\"urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2\" xmlns:xades=\"http://uri.etsi.org/01903/v1.3.2#\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:ext=\"urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2\" xmlns:ds=\"http://www.w3.org/2000/09/xmldsig#\" xsi:schemaLocation=\"urn:oasis:names:specification:ubl:schema:xsd:Invoice-2 ../xsdrt/maindoc/UBL-Invoice-2.1.xsd\" xmlns=\"urn:oasis:names:specification:ubl:schema:xsd:Invoice-2\">";
            string formatXmls = formatXml.Replace(refrncctc, refrncctc1).ToString().Replace(refrncctc3, refrncctc2);
            string str2 = formatXmls.Replace("</InvoiceType>", "</Invoice>").ToString()
                .Replace("<cbc:IssueTime>" + time + ".0000000+03:00</cbc:IssueTime>", "<cbc:IssueTime>" + time + "</cbc:IssueTime>")
                .Replace("<cbc:IssueTime>" + time + ".0000000+02:00</cbc:IssueTime>", "<cbc:IssueTime>" + time + "</cbc:IssueTime>")
                .Replace("<cbc:IssueTime>" + time + ".0000000+04:00</cbc:IssueTime>", "<cbc:IssueTime>" + time + "</cbc:IssueTime>")
                .Replace("<cbc:IssueTime>" + time + ".0000000+01:00</cbc:IssueTime>", "<cbc:IssueTime>" + time + "</cbc:IssueTime>")
                .Replace("<ext:UBLExtensions><ext:UBLExtension /></ext:UBLExtensions>", "<ext:UBLExtensions><ext:UBLExtension><ext:ExtensionContent><auto-generated-wildcard /></ext:ExtensionContent></ext:UBLExtension></ext:UBLExtensions>");
            XmlDocument doc1 = new XmlDocument();
            doc1.Load(new StringReader(str2.ToString()));
            doc1.Save("ubltr.xml");
            XmlDocument doc2 = new XmlDocument();
            doc2.Load(new StringReader(str2.ToString()));
            return doc2.OuterXml;
        }



        #endregion
    }
}
