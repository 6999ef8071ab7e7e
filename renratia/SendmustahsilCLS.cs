using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Xsl;
using GibUblInvoice;
using XSD_CreditNote;

namespace renratia
{
    class SendmustahsilCLS
    {
        string unitkod;

        public CreditNoteObj CreateXmlMustahsil(string documentId, string documentUUID,
                                                                                                        DateTime documentDate, bool gonderilsin, DataGridView dt_products,
                                                                                                        DataTable firDetay, DataTable sirketDetay, DataTable tasiyici,
                                                                                                        decimal genel_toplam, string eposta, string gonderim_sekli, string[] satirlar,bool updatefatura)
        {
            Sendmustahsil kdv = new Sendmustahsil();
            string time = documentDate.ToLongTimeString() == "00:00:00" ? DateTime.Now.ToLongTimeString() : documentDate.ToLongTimeString();

            CreditNoteObj cevap = new CreditNoteObj();
            List<UBLExtensionType> UBLExtensionTypes = new List<UBLExtensionType>();
            UBLExtensionTypes.Add
            (new UBLExtensionType()
            {
                ExtensionContent = null
            });


            List<DocumentReferenceType> Refer = new List<DocumentReferenceType>();
            #region XsltDocumentReference
            Refer.Add
                (
                    new DocumentReferenceType()
                    {
                        ID = new IDType()
                        {
                            Value = Guid.NewGuid().ToString()
                        },
                        IssueDate = new IssueDateType() { Value = DateTime.Now },
                        DocumentTypeCode = new DocumentTypeCodeType() { Value = "GONDERIM_SEKLI" },
                        DocumentType = new DocumentTypeType() { Value = "kullanici@mail.example".Trim() == "" ? "KAGIT" : "ELEKTRONIK" }

                    }
                );

            #endregion
            List<NoteType> notes = new List<NoteType>();
            notes.Add(new NoteType() { Value = satirlar[0] });
            notes.Add(new NoteType() { Value = Sendmustahsil.satir3 });

            string vkn = sirketDetay.Rows[0]["efat_vno"].ToString();


            List<PartyIdentificationType> HMersis = new List<PartyIdentificationType>
            {
                  new PartyIdentificationType()
                    {
                       ID = new IDType() { Value = "4620553774"}

                   }
            };


            List<SignatureType> imzala = new List<SignatureType>();
            imzala.Add(new SignatureType()
            {
                ID = new IDType() { Value = "4620553774", schemeID = "VKN_TCKN" },
                SignatoryParty = new PartyType()
                {
                    PartyIdentification = HMersis.ToArray(),
                    PostalAddress = new AddressType()
                    {
                        Room = new RoomType() { Value = "" },
                        StreetName = new StreetNameType() { Value = "" },
                        CitySubdivisionName = new CitySubdivisionNameType() { Value = "ÇUKUROVA" },
                        CityName = new CityNameType() { Value = "ADANA" },
                        Country = new CountryType() { Name = new NameType1() { Value = "TÜRKİYE" } },
                        PostalZone = new PostalZoneType() { Value = "" },
                    }
                },
                DigitalSignatureAttachment = new AttachmentType() { ExternalReference = new ExternalReferenceType() { URI = new URIType() { Value = "#Signature_" + documentUUID } } }
            }


            );
            PartyType AccountingSupplierParty = new PartyType();

            List<PartyIdentificationType> SenderVKN = new List<PartyIdentificationType>();
            if (vkn.Replace(" ", "").Replace("\r\n", "").Length == 11)
            {
                SenderVKN.Add(new PartyIdentificationType()
                {
                    ID = new IDType()
                    {
                        Value = vkn.ToString().Replace(" ", "").Replace("\r\n", ""), schemeID = "TCKN"
                    }

                });
            }
            else if (vkn.ToString().Replace(" ", "").Replace("\r\n", "").Length == 10)
            {
                SenderVKN.Add(new PartyIdentificationType()
                {
                    ID = new IDType()
                    {
                        Value = vkn.ToString().Replace(" ", "").Replace("\r\n", ""), schemeID = "VKN"
                    }

                });

                SenderVKN.Add(new PartyIdentificationType()
                {
                    ID = new IDType()
                    {
                        Value = sirketDetay.Rows[0]["mersis"].ToString().Trim().Replace("\r\n", ""), schemeID = "MERSISNO"
                    }

                });

                SenderVKN.Add(new PartyIdentificationType()
                {
                    ID = new IDType()
                    {
                        Value = sirketDetay.Rows[0]["sicil"].ToString().Trim().Replace("\r\n", ""), schemeID = "TICARETSICILNO"
                    }

                });
            }
            else
            {
                cevap.IsSucceeded = false; cevap.Message = "Hata :Vergi Kimlik No 10 yada 11 Haneli Olmalıdır.";
                return cevap;
            }
            #region PartyType
            AccountingSupplierParty.WebsiteURI = new WebsiteURIType() { Value = sirketDetay.Rows[0]["efat_website"].ToString() };

            AccountingSupplierParty.PartyIdentification = SenderVKN.ToArray();


            AccountingSupplierParty.PartyName = new PartyNameType() { Name = new NameType1() { Value = sirketDetay.Rows[0]["efat_unvan"].ToString()} };
            AccountingSupplierParty.PartyTaxScheme = new PartyTaxSchemeType()
            {
                TaxScheme = new TaxSchemeType()
                {
                    Name = new NameType1() { Value = sirketDetay.Rows[0]["efat_vf"].ToString() },
                    TaxTypeCode = new TaxTypeCodeType() { Value = sirketDetay.Rows[0]["efat_vf"].ToString() }
                }
            };

            AccountingSupplierParty.Contact = new ContactType()
            {
                ElectronicMail = new ElectronicMailType() { Value = sirketDetay.Rows[0]["efat_eposta"].ToString() },
                Telefax = new TelefaxType() { Value = sirketDetay.Rows[0]["efat_fax_no"].ToString() },
                Telephone = new TelephoneType() { Value = sirketDetay.Rows[0]["efat_tel_no"].ToString() }
            };
            AccountingSupplierParty.PostalAddress = new AddressType()
            {
                Country = new CountryType() { Name = new NameType1() { Value = "TÜRKİYE" } },
                StreetName = new StreetNameType() { Value = sirketDetay.Rows[0]["efat_adres"].ToString() }, //faturayapan
                BuildingName = new BuildingNameType() { Value = ""},
                CitySubdivisionName = new CitySubdivisionNameType() { Value = sirketDetay.Rows[0]["efat_ilce"].ToString() }, //faturayapan
                CityName = new CityNameType() { Value = sirketDetay.Rows[0]["efat_il"].ToString() } //faturayapan
            };

            if (vkn.ToString().Replace("\r\n", "").Trim().Length == 11)
            {
                AccountingSupplierParty.Person = new PersonType()
                {
                    FirstName = new FirstNameType() { Value = sirketDetay.Rows[0]["efat_unvan"].ToString() },
                    FamilyName = new FamilyNameType() { Value = "." }
                };
            }

            #endregion

            SupplierPartyType supplier = new SupplierPartyType();
            supplier.Party = AccountingSupplierParty;



            CustomerPartyType customer = new CustomerPartyType();
            PartyType ReceiverParty = new PartyType();
            string fzkanvkn = firDetay.Rows[0]["firvergn"].ToString();

            List<PartyIdentificationType> ReceiverPartyVKN = new List<PartyIdentificationType>();
            if (fzkanvkn.Replace("\r\n", "").Trim().Length == 11)
            {
                ReceiverPartyVKN.Add(new PartyIdentificationType()
                {
                    ID = new IDType()
                    {
                        Value = fzkanvkn.Replace(" ", "").Replace("\r\n", "").Trim(), schemeID = "TCKN"
                    }

                });
            }
            else if (fzkanvkn.Replace("\r\n", "").Trim().Length == 10)
            {
                ReceiverPartyVKN.Add(new PartyIdentificationType()
                {
                    ID = new IDType()
                    {
                        Value = fzkanvkn.Replace(" ", "").Replace("\r\n", "").Trim(), schemeID = "VKN"
                    }

                });
            }
            else
            {
                cevap.IsSucceeded = false; cevap.Message = "Hata :Vergi Kimlik No 10 yada 11 Haneli Olmalıdır.";
                return cevap;
            }
            #region PartyType
            ReceiverParty.WebsiteURI = new WebsiteURIType() { Value = "" };

            ReceiverParty.PartyIdentification = ReceiverPartyVKN.ToArray();


            ReceiverParty.PartyName = new PartyNameType() { Name = new NameType1() { Value = firDetay.Rows[0]["firadi"].ToString() } };

            ReceiverParty.PartyTaxScheme = new PartyTaxSchemeType()
            {
                TaxScheme = new TaxSchemeType()
                {
                    Name = new NameType1() { Value = firDetay.Rows[0]["firvergd"].ToString() }
                }
            };

            ReceiverParty.Contact = new ContactType()
            {
                ElectronicMail = new ElectronicMailType() { Value = firDetay.Rows[0]["firnot"].ToString() },
                Telefax = new TelefaxType() { Value = firDetay.Rows[0]["firfax"].ToString() },
                Telephone = new TelephoneType() { Value = firDetay.Rows[0]["firtlf"].ToString() }
            };
            ReceiverParty.PostalAddress = new AddressType()
            {
                Country = new CountryType() { Name = new NameType1() { Value = "TÜRKİYE" } },
                StreetName = new StreetNameType() { Value = firDetay.Rows[0]["firadr"].ToString() }, //faturayakası
                CitySubdivisionName = new CitySubdivisionNameType() { Value = firDetay.Rows[0]["grup1"].ToString() },
                CityName = new CityNameType() { Value = firDetay.Rows[0]["firsehir"].ToString() },
                PostalZone = new PostalZoneType() { Value = "" },
                BuildingName = new BuildingNameType() { Value = firDetay.Rows[0]["firsemt"].ToString() },  //faturayakası
                BuildingNumber = new BuildingNumberType() { Value = "" },
                Room = new RoomType() { Value = "" }
            };
            if (fzkanvkn.Replace("\r\n", "").Trim().Length == 11)
            {
                ReceiverParty.Person = new PersonType()
                {
                    FirstName = new FirstNameType() { Value = firDetay.Rows[0]["firadi"].ToString() },
                    FamilyName = new FamilyNameType() { Value = firDetay.Rows[0]["firadi"].ToString()  }
                };
            }

            #endregion
            customer.Party = ReceiverParty;



            decimal genelvergi;
            genelvergi =
            decimal.Round(Sendmustahsil.merakst + Sendmustahsil.stopajkst + Sendmustahsil.borsakst + Sendmustahsil.sgkkst + Sendmustahsil.komiskst + Sendmustahsil.komiskdv, 2);


            List<TaxSubtotalType> StopajSettings = new List<TaxSubtotalType>();
            List<TaxTotalType> StopajTotal = new List<TaxTotalType>();

            if (Sendmustahsil.stopajkst != 0 || Sendmustahsil.stopajkst == 0)
            {
                StopajSettings.Add(new TaxSubtotalType()
                {
                    TaxableAmount = new TaxableAmountType { currencyID = "TRY", Value = Sendmustahsil.toplam_tutar },
                    TaxAmount = new TaxAmountType { Value = Sendmustahsil.stopajkst, currencyID = "TRY" },
                    Percent = new PercentType1 { Value = Sendmustahsil.stopajksto },
                    TaxCategory = new TaxCategoryType
                    {
                        TaxScheme = new TaxSchemeType
                        {
                            Name = new NameType1 { Value = "GEL.VER.STOPAJI" },
                            TaxTypeCode = new TaxTypeCodeType { Value = "0003" }
                        }
                    }
                });
            }
            if (Sendmustahsil.merakst != 0)
            {
                StopajSettings.Add(new TaxSubtotalType()
                {
                    TaxableAmount = new TaxableAmountType { currencyID = "TRY", Value = Sendmustahsil.toplam_tutar },
                    TaxAmount = new TaxAmountType { Value = Sendmustahsil.merakst, currencyID = "TRY" },
                    Percent = new PercentType1 { Value = Sendmustahsil.meraksto },
                    TaxCategory = new TaxCategoryType
                    {
                        TaxScheme = new TaxSchemeType
                        {
                            Name = new NameType1 { Value = "Mera Fonu" },
                            TaxTypeCode = new TaxTypeCodeType { Value = "9040" }
                        }
                    }
                });
            }

            if (Sendmustahsil.borsakst != 0)
            {
                StopajSettings.Add(new TaxSubtotalType()
                {
                    TaxableAmount = new TaxableAmountType { currencyID = "TRY", Value = Sendmustahsil.toplam_tutar },
                    TaxAmount = new TaxAmountType { Value = Sendmustahsil.borsakst, currencyID = "TRY" },
                    Percent = new PercentType1 { Value = Sendmustahsil.borsaksto },
                    TaxCategory = new TaxCategoryType
                    {
                        TaxScheme = new TaxSchemeType
                        {
                            Name = new NameType1 { Value = "Borsa Tic.Kes." },
                            TaxTypeCode = new TaxTypeCodeType { Value = "8001" }
                        }
                    }
                });
            }

            StopajTotal.Add(new TaxTotalType()
            {
                TaxAmount = new TaxAmountType { currencyID = "TRY", Value = genelvergi },
                TaxSubtotal = StopajSettings.ToArray()

            });
            List<CreditNoteLineType> InvoiceLines = new List<CreditNoteLineType>();
            for (int i = 0; i < dt_products.Rows.Count; i++)
            {
                #region unitkod
                unitkod = "C62";
                if (dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "Adet" || dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "ADET" || dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "adet" || dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "AD." ||
                    dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "ad." || dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "Ad." || dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "TANE" || dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "tane" || dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "Tane")
                {
                    unitkod = "C62";
                }
                else if (dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "kg" || dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "KG" || dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "Kg" ||
                    dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "KG." || dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "Kg." || dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "kg." || dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "KİLO" ||
                    dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "kilo" || dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "Kilo" || dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "KILO")
                {
                    unitkod = "KGM";
                }
                else if (dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "gr" || dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "GR" || dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "Gr" || dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "GR." ||
                    dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "Gr." || dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "gr." || dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "GRAM" || dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "gram" || dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "Gram")
                {
                    unitkod = "GRM";
                }
                else if (dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "lt" || dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "LT" || dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "Lt" || dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "LT." ||
                    dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "Lt." || dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "lt." || dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "litre" || dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "LİTRE" ||
                    dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "Litre")
                {
                    unitkod = "LTR";
                }
                else if (dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "mt" || dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "MT" || dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "Mt" || dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "MT." ||
                    dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "Mt." || dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "mt." || dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "metre" || dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "METRE" ||
                    dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "Metre")
                {
                    unitkod = "MTR";
                }
                else if (dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "ton" || dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "TON" || dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "Ton" || dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "tn" || dt_products.Rows[i].Cells["kcbirim"].Value.ToString() == "TN")
                {

                    unitkod = "TNE";
                }
                #endregion

                #region taxtotal
                // the line's own stopaj: its amount at the purchase's stopaj rate
                decimal satirtutar = Convert.ToDecimal(dt_products.Rows[i].Cells["tutar"].Value.ToString());
                decimal satirstopaj = Math.Round(satirtutar * (Sendmustahsil.stopajksto / 100), 2);
                List<TaxSubtotalType> TaxSettings = new List<TaxSubtotalType>();
                List<TaxTotalType> TaxTotal = new List<TaxTotalType>();
                TaxSettings.Add(new TaxSubtotalType()
                {
                    TaxableAmount = new TaxableAmountType { currencyID = "TRY", Value = satirtutar },
                    TaxAmount = new TaxAmountType { Value = satirstopaj, currencyID = "TRY" },
                    Percent = new PercentType1 { Value = Sendmustahsil.stopajksto },
                    TaxCategory = new TaxCategoryType
                    {
                        TaxScheme = new TaxSchemeType
                        {
                            Name = new NameType1 { Value = "GELİR VERGİSİ STOPAJI" },
                            TaxTypeCode = new TaxTypeCodeType { Value = "0003" }

                        }
                    }
                });

                TaxTotal.Add(new TaxTotalType()
                {
                    TaxAmount = new TaxAmountType { currencyID = "TRY", Value = satirstopaj },
                    TaxSubtotal = TaxSettings.ToArray()

                });
                #endregion
                InvoiceLines.Add
                (
                    new CreditNoteLineType()
                    {
                        ID = new IDType() { Value = (i + 1).ToString() },
                        CreditedQuantity = new CreditedQuantityType() { unitCode = unitkod, Value = Convert.ToDecimal(dt_products.Rows[i].Cells["kcmiktart"].Value.ToString()) },
                        LineExtensionAmount = new LineExtensionAmountType() { currencyID = "TRY", Value = Convert.ToDecimal(dt_products.Rows[i].Cells["tutar"].Value.ToString()) },
                        TaxTotal = TaxTotal.ToArray(),
                        Item = new ItemType()
                        {
                            Name = new NameType1() { Value = dt_products.Rows[i].Cells["kcmaladi"].Value.ToString() },
                            SellersItemIdentification = new ItemIdentificationType() { ID = new IDType() { Value = dt_products.Rows[i].Cells["kunye"].Value.ToString() } }
                        },
                        Price = new PriceType()
                        {
                            PriceAmount = new PriceAmountType() { currencyID = "TRY", Value = Convert.ToDecimal(dt_products.Rows[i].Cells["bfiyats"].Value.ToString()) }
                        }
                    }
                );
            }


            List<AllowanceChargeType> mestop = new List<AllowanceChargeType>();
            if (Sendmustahsil.komiskst != 0)
            {
                mestop.Add(new AllowanceChargeType()
                {
                    ChargeIndicator = new ChargeIndicatorType() { Value = Boolean.Parse("false") },

                    BaseAmount = new BaseAmountType() { Value = Sendmustahsil.toplam_tutar, currencyID = "TRY" },
                    AllowanceChargeReason = new AllowanceChargeReasonType() { Value = "Komisyon Kesintisi" },
                    MultiplierFactorNumeric = new MultiplierFactorNumericType() { Value = Sendmustahsil.komisksto },
                    Amount = new AmountType2() { Value = Sendmustahsil.komiskst, currencyID = "TRY" }

                }
               );
            }
            if (Sendmustahsil.komiskdv != 0)
            {
                mestop.Add(new AllowanceChargeType()
                {
                    ChargeIndicator = new ChargeIndicatorType() { Value = Boolean.Parse("false") },

                    BaseAmount = new BaseAmountType() { Value = Sendmustahsil.toplam_tutar, currencyID = "TRY" },
                    AllowanceChargeReason = new AllowanceChargeReasonType() { Value = "Komisyon Kdv" },
                    MultiplierFactorNumeric = new MultiplierFactorNumericType() { Value = Sendmustahsil.komiskdvo },
                    Amount = new AmountType2() { Value = Sendmustahsil.komiskdv, currencyID = "TRY" }

                }
                );
            }
            if (Sendmustahsil.sgkkst != 0)
            {
                mestop.Add(new AllowanceChargeType()
                {
                    ChargeIndicator = new ChargeIndicatorType() { Value = Boolean.Parse("false") },

                    BaseAmount = new BaseAmountType() { Value = Sendmustahsil.toplam_tutar, currencyID = "TRY" },
                    AllowanceChargeReason = new AllowanceChargeReasonType() { Value = "Sgk. Kesintisi" },
                    MultiplierFactorNumeric = new MultiplierFactorNumericType() { Value = Sendmustahsil.sgkksto },
                    Amount = new AmountType2() { Value = Sendmustahsil.sgkkst, currencyID = "TRY" }

                }
                );
            }
            CreditNoteType creditNote = new CreditNoteType()
            {

                UBLExtensions = UBLExtensionTypes.ToArray(), 	//UBL EXTENSION
                UBLVersionID = new UBLVersionIDType() { Value = "2.1" }, //Gönderilen UBL versiyonu - MERKEZİ SİSTEM ONAYLAMAK ZORUNDA
                CustomizationID = new CustomizationIDType() { Value = "TR1.2" }, // Özellik ID
                ProfileID = new ProfileIDType() { Value = "EARSIVBELGE" }, //Senaryo
                ID = new IDType() { Value = documentId },
                CopyIndicator = new CopyIndicatorType() { Value = false },
                UUID = new UUIDType() { Value = documentUUID },
                IssueDate = new IssueDateType() { Value = documentDate },
                IssueTime = new IssueTimeType() { Value = Convert.ToDateTime(time) },
                CreditNoteTypeCode = new CreditNoteTypeCodeType() { Value = "MUSTAHSILMAKBUZ" },
                DocumentCurrencyCode = new DocumentCurrencyCodeType() { Value = "TRY" },
                Note = notes.ToArray(),
                LineCountNumeric = new LineCountNumericType() { Value = 1 },
                AdditionalDocumentReference = Refer.ToArray(),

                Signature = imzala.ToArray(), //İmzalayan

                AccountingCustomerParty = customer,
                AccountingSupplierParty = supplier,


                LegalMonetaryTotal = new MonetaryTotalType()
                {
                    LineExtensionAmount = new LineExtensionAmountType() { currencyID = "TRY", Value = Sendmustahsil.toplam_tutar },
                    TaxExclusiveAmount = new TaxExclusiveAmountType() { currencyID = "TRY", Value = Sendmustahsil.toplam_tutar },
                    TaxInclusiveAmount = new TaxInclusiveAmountType() { currencyID = "TRY", Value = Sendmustahsil.kalan },
                    AllowanceTotalAmount = new AllowanceTotalAmountType() { currencyID = "TRY", Value = decimal.Round(Sendmustahsil.merakst + Sendmustahsil.stopajkst + Sendmustahsil.borsakst + Sendmustahsil.sgkkst + Sendmustahsil.komiskst + Sendmustahsil.komiskdv, 2) },
                    PayableAmount = new PayableAmountType() { currencyID = "TRY", Value = Sendmustahsil.kalan },
                },
                CreditNoteLine = InvoiceLines.ToArray(),
                TaxTotal = StopajTotal.ToArray(),
                AllowanceCharge = mestop.ToArray()

            };

            #region Xsltt
            string mustahsilbarko;

            mustahsilbarko = CreditNoteBarkodManager.MustahsilBarkodCreate(creditNote);
            byte[] xslt2 = InvoiceBarkodManager.xsltBarkodCevir("mustahsil", mustahsilbarko);
            Refer.Add
                (
                    new DocumentReferenceType()
                    {
                        ID = new IDType()
                        {
                            Value = Guid.NewGuid().ToString()
                        },
                        IssueDate = new IssueDateType() { Value = documentDate },
                        DocumentTypeCode = new DocumentTypeCodeType() { Value = "XSLT" },
                        DocumentType = new DocumentTypeType() { Value = "XSLT" },
                        Attachment = new AttachmentType()
                        {
                            EmbeddedDocumentBinaryObject = new EmbeddedDocumentBinaryObjectType()
                            {
                                mimeCode = "application/xml",
                                filename = documentId + ".xslt",
                                encodingCode = "Base64",
                                characterSetCode = "UTF-8",
                                Value = xslt2

                            }

                        }

                    }
                );
            creditNote.AdditionalDocumentReference = Refer.ToArray();
            #endregion


            evvotia_db veritabanDocument = new evvotia_db();

            string requestData = CreateXml(creditNote, time);


            //GIB'e gönder;

            if (gonderilsin)
            {
                renratia.HizliService.HizliServiceClient xx = new renratia.HizliService.HizliServiceClient();
                using (new OperationContextScope(xx.InnerChannel))
                {
                    HttpRequestMessageProperty hrmp = new HttpRequestMessageProperty();
                    hrmp.Headers.Add("Authorization", "Bearer " + evvotia_fat.tokenn);
                    OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = hrmp;
                    List<renratia.HizliService.InputDocument> InvoiceList = new List<renratia.HizliService.InputDocument>();
                    InvoiceList.Add(new renratia.HizliService.InputDocument() { AppType = 7, DestinationIdentifier = "1111111190", DestinationUrn = "deneme@hotmail.com", SourceUrn = "", DocumentDate = string.Format("{0:yyyy-MM-dd}", documentDate), DocumentId = documentId, DocumentUUID = documentUUID, IsDraft = false, IsDraftSend = false, LocalId = "00000001234", UpdateDocument = updatefatura, XmlContent = requestData });

                    evvotia_db efatDurumKaydet = new evvotia_db();
                    renratia.HizliService.ResponseMessage[] result = xx.SendDocument(InvoiceList.ToArray());
                    if (result[0].IsSucceeded)
                    {
                        MessageBox.Show("E Müstahsil Makbuz Gönderim Başarılı");
                        efatDurumKaydet.eMuh(documentUUID, documentId, "Bildirildi", Sendmustahsil.dfatNo);
                        // a receipt sent again keeps its number: the counter stays
                        if (!updatefatura) efatDurumKaydet.eMuhseri(Sendmustahsil.belgen);

                        MessageBox.Show("Bilgiler Kaydedildi");
                    }
                    else
                    {
                        // the caller shows the service's message and keeps the receipt open
                        cevap.IsSucceeded = false;
                        cevap.Message = result[0].Message;
                        return cevap;
                    }
                }
            }
            else
            {
                MemoryStream ms = new MemoryStream();
                string htmlcontent = "";
                StringWriter spgreader = new StringWriter();
                XslCompiledTransform transformer = new XslCompiledTransform();
                XmlDocument workingDocument = new XmlDocument();

                #region asil
                byte[] baskibelge = InvoiceBarkodManager.xsltBarkodCevir("mustahsil", mustahsilbarko);
                ms.Write(baskibelge, 0, baskibelge.Length);
                ms.Position = 0;

                workingDocument.LoadXml(requestData);
                XmlReaderSettings setting = new XmlReaderSettings();
                setting.DtdProcessing = DtdProcessing.Parse;
                setting.XmlResolver = null;
                XmlReader reader = XmlReader.Create(ms, setting);
                transformer.Load(reader, XsltSettings.TrustedXslt, new XmlUrlResolver());
                transformer.Transform(workingDocument.CreateNavigator(), null, spgreader);
                reader.Close();
                ms.Close();
                htmlcontent = spgreader.ToString();

                cevap.HtmlContent = htmlcontent;
                #endregion
            }
            cevap.IsSucceeded = true;
            cevap.Message = "Başarılı";
            return cevap;
        }


        public static string CreateXml<T>(T obj, string time)
        {
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
            ns.Add("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
            ns.Add("ext", "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2");

            XmlSerializer xmlSerializer = new XmlSerializer(obj.GetType());
            StreamWriter file2 = new StreamWriter("ubltr.xml");
            xmlSerializer.Serialize(file2, obj, ns);
            file2.Close();

            XmlDocument requestData = new XmlDocument();
            requestData.Load("ubltr.xml");


            string replace = requestData.OuterXml.Replace("<cbc:IssueTime>" + time + ".0000000+03:00</cbc:IssueTime>", "<cbc:IssueTime>" + time + "</cbc:IssueTime>");
            string replace2 = replace.Replace("<cbc:IssueTime>" + time + ".0000000+02:00</cbc:IssueTime>", "<cbc:IssueTime>" + time + "</cbc:IssueTime>");
            string replace3 = replace2.Replace("<cbc:IssueTime>" + time + ".0000000+04:00</cbc:IssueTime>", "<cbc:IssueTime>" + time + "</cbc:IssueTime>");
            string replace4 = replace3.Replace("<cbc:IssueTime>" + time + ".0000000+01:00</cbc:IssueTime>", "<cbc:IssueTime>" + time + "</cbc:IssueTime>");
            string replace5 = replace4.Replace("<ext:UBLExtensions><ext:UBLExtension /></ext:UBLExtensions>", "<ext:UBLExtensions><ext:UBLExtension><ext:ExtensionContent><auto-generated-wildcard /></ext:ExtensionContent></ext:UBLExtension></ext:UBLExtensions>");


            XmlDocument doc = new XmlDocument();
            doc.Load(new StringReader(replace5.ToString()));
            doc.Save("ubltr.xml");

            XmlDocument editdocument = new XmlDocument();
            editdocument.Load(new StringReader(replace5.ToString()));

            string deger = editdocument.OuterXml;

            return deger.ToString();
        }
    }
}
