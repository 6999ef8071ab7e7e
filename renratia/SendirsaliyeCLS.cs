using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Xml;
using MySql.Data.MySqlClient;
using System.Data.Common;
using QRCoder;
using renratia.HizliService;
using System.IO;
using System.Xml.Xsl;
using System.Net;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Data;
// the despatch advice shares the UBL-TR common types of the invoice
using UBLDespatchAdvice = GibUblInvoice;

namespace renratia
{
    class SendirsaliyeCLS
    {
        private string kad;
        private string kparola;
        private string unitkod;
        private string dokumanUUID;
        private DataTable sirket_detay = new DataTable();
        private bool updateDocument = false;

        public string CreateXmlIrsaliye(string documentId, string documentUUID, DateTime documentDate,
            bool gonderilsin, DataGridView dt_products, DataTable musDetay, DataTable sirketDetay, DataTable tasiyici, decimal genel_toplam, String eposta, String gonderim_sekli, string[] satirlar, string target_urn, string senar, string tip)
        {
            string time = documentDate.ToLongTimeString() == "00:00:00" ? DateTime.Now.ToLongTimeString() : DateTime.Now.ToLongTimeString();

            string actueldespachtime = documentDate.ToLongTimeString() == "00:00:00" ? DateTime.Now.ToLongTimeString() : documentDate.ToLongTimeString();

            dokumanUUID = documentUUID;

            //////////////////////
            //////////////////////
            ///SIRKET BILGILERI///
            //////////////////////
            //////////////////////   

            UBLDespatchAdvice.PartyType supplierparty = new UBLDespatchAdvice.PartyType();

            UBLDespatchAdvice.SignatureType signature = new UBLDespatchAdvice.SignatureType();

            string vknTckn = sirketDetay.Rows[0]["efat_vno"].ToString();

            List<UBLDespatchAdvice.PartyIdentificationType> PartyIdentification = new List<UBLDespatchAdvice.PartyIdentificationType>();

            if (vknTckn.Trim().Replace("\r\n", "").Length == 11)
            {
                PartyIdentification.Add(new UBLDespatchAdvice.PartyIdentificationType
                {
                    ID = new UBLDespatchAdvice.IDType()
                    {
                        schemeID = "TCKN",
                        Value = vknTckn.Replace(" ", "").Replace("\r\n", "")
                    }
                });
            }
            else if (vknTckn.Trim().Replace("\r\n", "").Length == 10)
            {
                PartyIdentification.Add(new UBLDespatchAdvice.PartyIdentificationType
                {
                    ID = new UBLDespatchAdvice.IDType()
                    {
                        schemeID = "VKN",
                        Value = vknTckn.Replace(" ", "").Replace("\r\n", "")
                    }
                });
            }
            else
            {
                return "Hata :Vergi Kimlik No 10 yada 11 Haneli Olmalıdır.";
            }


            var mersis = sirketDetay.Rows[0]["mersis"].ToString().Trim().Replace("\r\n", "");

            if (mersis.Trim() != "") PartyIdentification.Add(new UBLDespatchAdvice.PartyIdentificationType
            {
                ID = new UBLDespatchAdvice.IDType()
                {
                    schemeID = "MERSISNO",
                    Value = mersis
                }
            });


            var sicil = sirketDetay.Rows[0]["sicil"].ToString().Trim().Replace("\r\n", "");

            if (sicil.Trim() != "") PartyIdentification.Add(new UBLDespatchAdvice.PartyIdentificationType
            {
                ID = new UBLDespatchAdvice.IDType()
                {
                    schemeID = "TICARETSICILNO",
                    Value = sicil
                }
            });


            supplierparty.WebsiteURI = new UBLDespatchAdvice.WebsiteURIType
            {
                Value = sirketDetay.Rows[0]["efat_website"].ToString()
            };

            supplierparty.PartyIdentification = PartyIdentification.ToArray();

            supplierparty.PartyName = new UBLDespatchAdvice.PartyNameType
            {
                Name = new UBLDespatchAdvice.NameType1
                {
                    Value = sirketDetay.Rows[0]["efat_unvan"].ToString()
                }
            };

            supplierparty.PartyTaxScheme = new UBLDespatchAdvice.PartyTaxSchemeType
            {
                TaxScheme = new UBLDespatchAdvice.TaxSchemeType()
                {
                    Name = new UBLDespatchAdvice.NameType1()
                    {
                        Value = sirketDetay.Rows[0]["efat_vf"].ToString()
                    },
                    TaxTypeCode = new UBLDespatchAdvice.TaxTypeCodeType()
                    {
                        Value = sirketDetay.Rows[0]["efat_vf"].ToString()
                    }
                }
            };

            supplierparty.Contact = new UBLDespatchAdvice.ContactType
            {
                ElectronicMail = new UBLDespatchAdvice.ElectronicMailType()
                {
                    Value = sirketDetay.Rows[0]["efat_eposta"].ToString()
                },
                Telefax = new UBLDespatchAdvice.TelefaxType()
                {
                    Value = sirketDetay.Rows[0]["efat_fax_no"].ToString()
                },
                Telephone = new UBLDespatchAdvice.TelephoneType()
                {
                    Value = sirketDetay.Rows[0]["efat_tel_no"].ToString()
                }
            };


            supplierparty.PostalAddress = new UBLDespatchAdvice.AddressType
            {
                Country = new UBLDespatchAdvice.CountryType
                {
                    Name = new UBLDespatchAdvice.NameType1
                    {
                        Value = "Türkiye".ToString()
                    }
                },
                StreetName = new UBLDespatchAdvice.StreetNameType
                {
                    Value = sirketDetay.Rows[0]["efat_adres"].ToString()
                },
                CitySubdivisionName = new UBLDespatchAdvice.CitySubdivisionNameType
                {
                    Value = sirketDetay.Rows[0]["efat_ilce"].ToString()
                },
                CityName = new UBLDespatchAdvice.CityNameType
                {
                    Value = sirketDetay.Rows[0]["efat_il"].ToString()
                }
            };


            if (vknTckn.ToString().Replace("\r\n", "").Trim().Length == 11)
            {
                supplierparty.Person = new UBLDespatchAdvice.PersonType()
                {
                    FirstName = new UBLDespatchAdvice.FirstNameType()
                    {
                        Value = sirketDetay.Rows[0]["efat_unvan"].ToString()
                    },
                    FamilyName = new UBLDespatchAdvice.FamilyNameType()
                    {
                        Value = sirketDetay.Rows[0]["efat_unvan"].ToString()
                    }
                };
            }




            signature.ID = new UBLDespatchAdvice.IDType()
            {
                schemeID = "VKN_TCKN",
                Value = vknTckn.ToString().Replace("\r\n", "")
            };

            supplierparty.PhysicalLocation = new UBLDespatchAdvice.LocationType1
            {
                ID = new UBLDespatchAdvice.IDType { Value = "Depo Şube" },
                Address = supplierparty.PostalAddress
            };

            UBLDespatchAdvice.SupplierPartyType SupplierParty = new UBLDespatchAdvice.SupplierPartyType();
            SupplierParty.Party = supplierparty;

            SupplierParty.DespatchContact = new UBLDespatchAdvice.ContactType
            {
                Name = new UBLDespatchAdvice.NameType1()
                {
                    Value = sirketDetay.Rows[0]["efat_unvan"].ToString()
                }
            };

            signature.SignatoryParty = supplierparty;


            UBLDespatchAdvice.SignatureType _signature = signature;

            _signature.DigitalSignatureAttachment = new UBLDespatchAdvice.AttachmentType() { ExternalReference = new UBLDespatchAdvice.ExternalReferenceType() { URI = new UBLDespatchAdvice.URIType() { Value = "#Signature_" + Guid.NewGuid().ToString().ToUpperInvariant() } } };

            List<UBLDespatchAdvice.SignatureType> _signatureList = new List<UBLDespatchAdvice.SignatureType>();
            _signatureList.Add(signature);



            //////////////////////
            //////////////////////
            //MUSTERI BILGILERI///
            //////////////////////
            //////////////////////

            UBLDespatchAdvice.CustomerPartyType customerparty = new UBLDespatchAdvice.CustomerPartyType();

            var vnom = "";

            if (Sendirsaliye.fm == "M")
            {
                vnom = Sendirsaliye.tcvkn;
            }
            else
            {
                vnom = Sendirsaliye.tcvkn;
            }

            UBLDespatchAdvice.PartyType party = new UBLDespatchAdvice.PartyType();

            List<UBLDespatchAdvice.PartyIdentificationType> partyIdentification = new List<UBLDespatchAdvice.PartyIdentificationType>();

            if (vnom.ToString().Replace("\r\n", "").Trim().Length == 11)
            {
                partyIdentification.Add(new UBLDespatchAdvice.PartyIdentificationType
                {
                    ID = new UBLDespatchAdvice.IDType()
                    {
                        schemeID = "TCKN",
                        Value = vnom.ToString().Replace(" ", "").Replace("\r\n", "").Trim()

                    }
                });
            }
            else if (vnom.ToString().Replace("\r\n", "").Trim().Length == 10)
            {
                partyIdentification.Add(new UBLDespatchAdvice.PartyIdentificationType
                {
                    ID = new UBLDespatchAdvice.IDType()
                    {
                        schemeID = "VKN",
                        Value = vnom.ToString().Replace(" ", "").Replace("\r\n", "").Trim()

                    }

                });
            }
            else
            {
                return "Hata :Vergi Kimlik No 10 yada 11 Haneli Olmalıdır.";
            }


            string custname = "";
            string vdairesicus = "";
            custname = dt_products.Rows[0].Cells["mad"].Value.ToString() + " " + dt_products.Rows[0].Cells["soyad"].Value.ToString();
            vdairesicus= dt_products.Rows[0].Cells["vd"].Value.ToString();


           
            party.PartyIdentification = partyIdentification.ToArray();

            party.PartyName = new UBLDespatchAdvice.PartyNameType
            {
                Name = new UBLDespatchAdvice.NameType1
                {
                    Value = custname
                }
            };

            party.PartyTaxScheme = new UBLDespatchAdvice.PartyTaxSchemeType
            {
                TaxScheme = new UBLDespatchAdvice.TaxSchemeType()
                {
                    Name = new UBLDespatchAdvice.NameType1()
                    {
                        Value = Sendirsaliye.vergid
                    }
                }
            };

            party.Contact = new UBLDespatchAdvice.ContactType
            {
                ElectronicMail = new UBLDespatchAdvice.ElectronicMailType()
                {
                    Value = Sendirsaliye.mail
                },
                Telefax = new UBLDespatchAdvice.TelefaxType()
                {
                    Value = Sendirsaliye.tlf
                },
                Telephone = new UBLDespatchAdvice.TelephoneType()
                {
                    Value = Sendirsaliye.tlf
                }
            };

            if (musDetay.Rows.Count > 0)
            {

                if (Sendirsaliye.fm == "M")
                {
                    party.PostalAddress = new UBLDespatchAdvice.AddressType
                    {
                        Country = new UBLDespatchAdvice.CountryType
                        {
                            Name = new UBLDespatchAdvice.NameType1
                            {
                                Value = "TÜRKİYE"
                            }
                        },
                        CitySubdivisionName = new UBLDespatchAdvice.CitySubdivisionNameType
                        {
                            Value = Sendirsaliye.ilce
                        },
                        CityName = new UBLDespatchAdvice.CityNameType
                        {
                            Value = Sendirsaliye.sehir
                        },
                        BuildingName = new UBLDespatchAdvice.BuildingNameType()
                        {
                            Value = Sendirsaliye.adres
                        }
                    };
                }
                else
                {
                    party.PostalAddress = new UBLDespatchAdvice.AddressType
                    {
                        Country = new UBLDespatchAdvice.CountryType
                        {
                            Name = new UBLDespatchAdvice.NameType1
                            {
                                Value = "TÜRKİYE"
                            }
                        },
                        CitySubdivisionName = new UBLDespatchAdvice.CitySubdivisionNameType
                        {
                            Value = Sendirsaliye.ilce
                        },
                        CityName = new UBLDespatchAdvice.CityNameType
                        {
                            Value = Sendirsaliye.sehir
                        },
                        BuildingName = new UBLDespatchAdvice.BuildingNameType()
                        {
                            Value = Sendirsaliye.adres
                        }
                    };
                }
            }

            customerparty.Party = party;

            UBLDespatchAdvice.ShipmentType Shipment = new UBLDespatchAdvice.ShipmentType();

            Shipment.ID = new UBLDespatchAdvice.IDType()
            {
                Value = ""
            };

            Shipment.GoodsItem = new List<UBLDespatchAdvice.GoodsItemType>
            {
                new UBLDespatchAdvice.GoodsItemType
                {
                    ValueAmount = new UBLDespatchAdvice.ValueAmountType()
                    {
                        currencyID = "TRY",
                        Value = 0.00M
                    }
                }
            }.ToArray();

            Shipment.ShipmentStage = new List<UBLDespatchAdvice.ShipmentStageType>()
            {
                new UBLDespatchAdvice.ShipmentStageType()
                {
                    DriverPerson = new List<UBLDespatchAdvice.PersonType>()
                    {
                        new UBLDespatchAdvice.PersonType()
                        {
                            FirstName = new UBLDespatchAdvice.FirstNameType()
                            {
                                Value = tasiyici.Rows[0]["sad"].ToString()
                            },
                            FamilyName = new UBLDespatchAdvice.FamilyNameType()
                            {
                                Value = tasiyici.Rows[0]["ssoyad"].ToString()
                            },
                            Title = new UBLDespatchAdvice.TitleType()
                            {
                                Value = "Şoför"
                            },
                            NationalityID = new UBLDespatchAdvice.NationalityIDType
                            {
                                Value = tasiyici.Rows[0]["stc"].ToString()
                            }
                        }
                    }.ToArray(),
                    TransportMeans = new UBLDespatchAdvice.TransportMeansType()
                    {
                        RoadTransport = new UBLDespatchAdvice.RoadTransportType
                        {
                            LicensePlateID = new UBLDespatchAdvice.LicensePlateIDType()
                            {
                                schemeID = "PLAKA",
                                Value = tasiyici.Rows[0]["aplaka"].ToString()
                            }
                        }
                    }
                }
            }.ToArray();

            string ilcedelivery = "";
            string sehirdelivery = "";
            string adresdelivery = "";
            string postdelivery = "";



            if (Sendirsaliye.fm == "M")
            {
                ilcedelivery = Sendirsaliye.ilce;
                sehirdelivery = Sendirsaliye.sehir;
                adresdelivery = Sendirsaliye.adres;
                postdelivery = Sendirsaliye.pskk;
            }
            else
            {
                adresdelivery = Sendirsaliye.adres;
                postdelivery = Sendirsaliye.pskk;
                ilcedelivery = Sendirsaliye.ilce;
                sehirdelivery = Sendirsaliye.sehir;
            }

            List<UBLDespatchAdvice.PartyIdentificationType> tasiyicipartyIdentification = new List<UBLDespatchAdvice.PartyIdentificationType>();
            tasiyicipartyIdentification.Add(new UBLDespatchAdvice.PartyIdentificationType()
            {
                ID = new UBLDespatchAdvice.IDType()
                {
                    Value = tasiyici.Rows[0]["vno"].ToString(),
                    schemeID = tasiyici.Rows[0]["vno"].ToString().Length == 11 ? "TCKN" : "VKN"
                }
            });

            if (musDetay.Rows.Count > 0 || Sendirsaliye.fm == "M" || Sendirsaliye.fm == "F")
            {
                Shipment.Delivery = new UBLDespatchAdvice.DeliveryType()
                {
                    DeliveryAddress = new UBLDespatchAdvice.AddressType
                    {
                        CitySubdivisionName = new UBLDespatchAdvice.CitySubdivisionNameType
                        {
                            Value = ilcedelivery
                        },
                        CityName = new UBLDespatchAdvice.CityNameType
                        {
                            Value = sehirdelivery
                        },
                        Country = new UBLDespatchAdvice.CountryType
                        {
                            Name = new UBLDespatchAdvice.NameType1
                            {
                                Value = "TÜRKİYE"
                            }
                        },
                        StreetName = new UBLDespatchAdvice.StreetNameType
                        {
                            Value = adresdelivery
                        },
                        PostalZone = new UBLDespatchAdvice.PostalZoneType
                        {
                            Value = postdelivery
                        },

                    },
                    CarrierParty = new UBLDespatchAdvice.PartyType()
                    {
                        PartyIdentification = tasiyicipartyIdentification.ToArray(),
                        PartyName = new UBLDespatchAdvice.PartyNameType()
                        {
                            Name = new UBLDespatchAdvice.NameType1()
                            {
                                Value = tasiyici.Rows[0]["unvan"].ToString()
                            }
                        },
                        PostalAddress = new UBLDespatchAdvice.AddressType
                        {
                            CitySubdivisionName = new UBLDespatchAdvice.CitySubdivisionNameType
                            {
                                Value = ilcedelivery
                            },
                            CityName = new UBLDespatchAdvice.CityNameType
                            {
                                Value = sehirdelivery
                            },
                            Country = new UBLDespatchAdvice.CountryType
                            {
                                Name = new UBLDespatchAdvice.NameType1
                                {
                                    Value = "TÜRKİYE"
                                }
                            },
                            StreetName = new UBLDespatchAdvice.StreetNameType
                            {
                                Value = adresdelivery
                            }
                        }
                    },
                    Despatch = new UBLDespatchAdvice.DespatchType()
                    {
                        ActualDespatchDate = new UBLDespatchAdvice.ActualDespatchDateType
                        {
                            Value = DateTime.Now
                        },
                        ActualDespatchTime = new UBLDespatchAdvice.ActualDespatchTimeType
                        {
                            Value = Convert.ToDateTime(time)
                        }
                    }
                };
            }

            Shipment.TransportHandlingUnit = new List<UBLDespatchAdvice.TransportHandlingUnitType>()
            {
                new UBLDespatchAdvice.TransportHandlingUnitType
                {
                    TransportEquipment = new List<UBLDespatchAdvice.TransportEquipmentType>
                    {
                        new UBLDespatchAdvice.TransportEquipmentType()
                        {
                            ID = new UBLDespatchAdvice.IDType()
                            {
                                schemeID = "DORSEPLAKA",
                                Value = tasiyici.Rows[0]["dplaka"].ToString()
                            }
                        }
                    }.ToArray()
                }
            }.ToArray();







            //LINE Ekle
            List<UBLDespatchAdvice.InvoiceLineType> invoiceLine = new List<UBLDespatchAdvice.InvoiceLineType>();
            List<UBLDespatchAdvice.DespatchLineType> despatchLine = new List<UBLDespatchAdvice.DespatchLineType>();

            DialogResult dialogResult = MessageBox.Show("Fiyat ve Tutar Bilgisi Eklensin mi?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

            for (int i = 0; i < dt_products.Rows.Count; i++)
            {
                unitkod = "C62";
                if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "Adet" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "ADET" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "adet" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "AD." || dt_products.Rows[i].Cells["birim"].Value.ToString() == "ad." || dt_products.Rows[i].Cells["birim"].Value.ToString() == "Ad." || dt_products.Rows[i].Cells["birim"].Value.ToString() == "TANE" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "tane" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "Tane")
                {
                    unitkod = "C62";
                }
                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "kg" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "KG" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "Kg" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "KG." || dt_products.Rows[i].Cells["birim"].Value.ToString() == "Kg." || dt_products.Rows[i].Cells["birim"].Value.ToString() == "kg." || dt_products.Rows[i].Cells["birim"].Value.ToString() == "KİLO" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "Kilo" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "kilo" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "KILO")
                {
                    unitkod = "KGM";
                }
                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "gr" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "GR" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "Gr" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "GR." || dt_products.Rows[i].Cells["birim"].Value.ToString() == "Gr." || dt_products.Rows[i].Cells["birim"].Value.ToString() == "gr." || dt_products.Rows[i].Cells["birim"].Value.ToString() == "gr." || dt_products.Rows[i].Cells["birim"].Value.ToString() == "GRAM" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "gram" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "Gram")
                {
                    unitkod = "GRM";
                }
                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "lt" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "LT" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "Lt" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "LT." || dt_products.Rows[i].Cells["birim"].Value.ToString() == "Lt." || dt_products.Rows[i].Cells["birim"].Value.ToString() == "lt." || dt_products.Rows[i].Cells["birim"].Value.ToString() == "litre" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "LİTRE" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "Litre")
                {
                    unitkod = "LTR";
                }
                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "mt" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "MT" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "Mt" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "MT." || dt_products.Rows[i].Cells["birim"].Value.ToString() == "Mt." || dt_products.Rows[i].Cells["birim"].Value.ToString() == "mt." || dt_products.Rows[i].Cells["birim"].Value.ToString() == "metre" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "METRE" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "Metre")
                {
                    unitkod = "MTR";
                }
                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "m2" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "M2" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "metrekare" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "METREKARE" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "m^2" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "M^2" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "metre^2" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "METRE^2")
                {
                    unitkod = "MTK";
                }
                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "m3" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "M3" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "metreküp" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "METREKÜP" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "m^3" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "M^3" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "metre^3" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "METRE^3")
                {
                    unitkod = "MTQ";
                }
                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "ton" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "TON" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "Ton" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "tn" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "TN")
                {
                    unitkod = "TNE";
                }
                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "Çuval" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "ÇUVAL" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "çuval" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "TORBA" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "Torba" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "torba")
                {
                    unitkod = "BF";
                }
                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "Paket" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "PAKET" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "paket" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "PK" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "pk" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "PK." || dt_products.Rows[i].Cells["birim"].Value.ToString() == "pk.")
                {
                    unitkod = "PK";
                }
                else if (dt_products.Rows[i].Cells["birim"].Value.ToString() == "KWH" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "Kwh" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "kwh" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "KWh" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "Kilowatt Saat" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "KİLOWATT SAAT" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "kilowatt saat" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "Kilo Watt Saat" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "Kilo wat saat" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "Kilowat saat" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "Kilowatsaat" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "kwH" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "kWH" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "Kwh" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "kWh" || dt_products.Rows[i].Cells["birim"].Value.ToString() == "KWH")
                {
                    unitkod = "KWH";
                }

                List<UBLDespatchAdvice.InvoiceLineType> factury = new List<UBLDespatchAdvice.InvoiceLineType>();

                if (dialogResult == DialogResult.Yes)
                {
                    decimal cgr = Math.Round(Convert.ToDecimal(dt_products.Rows[i].Cells["tutar"].Value.ToString()) / Convert.ToDecimal(dt_products.Rows[i].Cells["miktart"].Value.ToString()), 2);
                    factury.Add(new UBLDespatchAdvice.InvoiceLineType()
                    {
                        ID = new UBLDespatchAdvice.IDType()
                        {
                            Value = (i + 1).ToString()
                        },
                        InvoicedQuantity = new UBLDespatchAdvice.InvoicedQuantityType()
                        {
                            Value = Convert.ToDecimal(dt_products.Rows[i].Cells["miktart"].Value.ToString())
                        },
                        LineExtensionAmount = new UBLDespatchAdvice.LineExtensionAmountType()
                        {
                            currencyID = "TRY",
                            Value = Convert.ToDecimal(dt_products.Rows[i].Cells["tutar"].Value.ToString())
                        },
                        Item = new UBLDespatchAdvice.ItemType()
                        {
                            Name = new UBLDespatchAdvice.NameType1
                            {
                                Value = dt_products.Rows[i].Cells["malad"].Value.ToString()
                            }
                        },
                        Price = new UBLDespatchAdvice.PriceType()
                        {
                            PriceAmount = new UBLDespatchAdvice.PriceAmountType()
                            {
                                currencyID = "TRY",
                                Value = cgr
                            }
                        }
                    });
                }


                List<UBLDespatchAdvice.GoodsItemType> goodsitem = new List<UBLDespatchAdvice.GoodsItemType>();
                goodsitem.Add(new UBLDespatchAdvice.GoodsItemType()
                {
                    InvoiceLine = factury.ToArray()
                });

                List<UBLDespatchAdvice.ShipmentType> despatch = new List<UBLDespatchAdvice.ShipmentType>();
                despatch.Add(new UBLDespatchAdvice.ShipmentType()
                {
                    ID = new UBLDespatchAdvice.IDType()
                    {
                        Value = (i + 1).ToString()
                    },
                    GoodsItem = goodsitem.ToArray()
                });


                despatchLine.Add(new UBLDespatchAdvice.DespatchLineType
                {
                    ID = new UBLDespatchAdvice.IDType()
                    {
                        Value = (i + 1).ToString()
                    },
                    DeliveredQuantity = new UBLDespatchAdvice.DeliveredQuantityType
                    {
                        unitCode = unitkod,
                        Value = Convert.ToDecimal(dt_products.Rows[i].Cells["miktart"].Value.ToString())
                    },
                    OrderLineReference = new UBLDespatchAdvice.OrderLineReferenceType()
                    {
                        LineID = new UBLDespatchAdvice.LineIDType()
                        {
                            Value = "1"
                        }
                    },
                    Item = new UBLDespatchAdvice.ItemType
                    {
                        Name = new UBLDespatchAdvice.NameType1
                        {
                            Value = dt_products.Rows[i].Cells["malad"].Value.ToString()
                        }
                    },
                    Shipment = despatch.ToArray()
                });



            }

            List<UBLDespatchAdvice.DocumentReferenceType> AdditionalDocumentReference = new List<UBLDespatchAdvice.DocumentReferenceType>();



            List<UBLDespatchAdvice.NoteType> lstNotes = new List<UBLDespatchAdvice.NoteType>();
            lstNotes.Add(new UBLDespatchAdvice.NoteType
            {
                Value = satirlar[0].ToString()
            });
            lstNotes.Add(new UBLDespatchAdvice.NoteType
            {
                Value = satirlar[1].ToString()
            });
            lstNotes.Add(new UBLDespatchAdvice.NoteType()
            {
                Value = satirlar[2].ToString()
            });

            var lstSiparis = new List<UBLDespatchAdvice.OrderReferenceType>();

            var siparisTarih = Sendirsaliye.starih;

            lstSiparis.Add(new UBLDespatchAdvice.OrderReferenceType
            {
                ID = new UBLDespatchAdvice.IDType()
                {
                    Value = Sendirsaliye.dfatNo
                },
                IssueDate = new UBLDespatchAdvice.IssueDateType
                {
                    Value = siparisTarih
                }
            });

            var ublExtensions = new List<UBLDespatchAdvice.UBLExtensionType>();

            ublExtensions.Add(new UBLDespatchAdvice.UBLExtensionType
            {
                ExtensionContent = null
            });


            UBLDespatchAdvice.DespatchAdviceType despatchAdviceType = new UBLDespatchAdvice.DespatchAdviceType
            {
                UBLExtensions = ublExtensions.ToArray(),
                UBLVersionID = new UBLDespatchAdvice.UBLVersionIDType()
                {
                    Value = "2.1"
                },
                CustomizationID = new UBLDespatchAdvice.CustomizationIDType
                {
                    Value = "TR1.2"
                },
                ProfileID = new UBLDespatchAdvice.ProfileIDType()
                {
                    Value = Sendirsaliye.senar
                },
                ID = new UBLDespatchAdvice.IDType()
                {
                    Value = documentId
                },
                CopyIndicator = new UBLDespatchAdvice.CopyIndicatorType()
                {
                    Value = false
                },
                UUID = new UBLDespatchAdvice.UUIDType()
                {
                    Value = documentUUID
                },
                IssueDate = new UBLDespatchAdvice.IssueDateType()
                {
                    Value = documentDate
                },
                IssueTime = new UBLDespatchAdvice.IssueTimeType()
                {
                    Value = Convert.ToDateTime(time)
                },
                DespatchAdviceTypeCode = new UBLDespatchAdvice.DespatchAdviceTypeCodeType
                {
                    Value = Sendirsaliye.tip
                },

                Note = lstNotes.ToArray(),

                OrderReference = lstSiparis.ToArray(),

                AdditionalDocumentReference = AdditionalDocumentReference.ToArray(),

                DespatchSupplierParty = SupplierParty,
                DeliveryCustomerParty = customerparty,
                Signature = _signatureList.ToArray(),
                Shipment = Shipment,
                DespatchLine = despatchLine.ToArray()
            };

            string barkod = DespatchBarkodManager.DespatchBarkodCreate(despatchAdviceType);

            byte[] xslttrarray = InvoiceBarkodManager.xsltBarkodCevir("irsaliye", barkod);

            AdditionalDocumentReference.Add(new UBLDespatchAdvice.DocumentReferenceType()
            {
                ID = new UBLDespatchAdvice.IDType()
                {
                    Value = Guid.NewGuid().ToString().ToUpperInvariant()
                },
                IssueDate = new UBLDespatchAdvice.IssueDateType { Value = documentDate },
                DocumentType = new UBLDespatchAdvice.DocumentTypeType { Value = "Xslt" },
                Attachment = new UBLDespatchAdvice.AttachmentType
                {

                    EmbeddedDocumentBinaryObject = new UBLDespatchAdvice.EmbeddedDocumentBinaryObjectType()
                    {
                        characterSetCode = "UTF-8",
                        encodingCode = "Base64",
                        filename = documentId + ".xslt",
                        mimeCode = "application/xml",
                        Value = xslttrarray
                    }


                }
            });

            despatchAdviceType.AdditionalDocumentReference = AdditionalDocumentReference.ToArray();

            string xmlIrsaliye = CreateXml(despatchAdviceType, time, actueldespachtime);

            evvotia_db irs_olus = new evvotia_db();


              //AKTARIMLAR//
              //Satiş Akratimi
              //AKTARIMLAR//

              if (gonderilsin)
              {
                  HizliService.HizliServiceClient client = new HizliService.HizliServiceClient();

                  using (OperationContextScope scope = new OperationContextScope(client.InnerChannel))
                  {

                      HttpRequestMessageProperty requestMessage = new HttpRequestMessageProperty();
                      requestMessage.Headers.Add("Authorization", "Bearer " + evvotia_fat.tokenn);
                      OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = requestMessage;

                      string efat_vnoo = "";
                      if (Sendirsaliye.fm == "M")
                      {
                          efat_vnoo = dt_products.Rows[0].Cells["vno"].Value.ToString();
                      }
                      else
                      {
                          efat_vnoo = Sendirsaliye.tcvkn;
                      }



                      List<InputDocument> documents = new List<InputDocument>();
                      documents.Add(new InputDocument
                      {
                          AppType = 5,

                          DestinationIdentifier = efat_vnoo,
                          DestinationUrn = target_urn,
                          SourceUrn = irs_olus.efat_irs(),

                          DocumentDate = string.Format("{0:yyyy-MM-dd}", documentDate),
                          DocumentId = documentId,
                          DocumentUUID = documentUUID,
                          IsDraft = false,
                          IsDraftSend = false,
                          LocalId = Sendirsaliye.dfatNo,
                          UpdateDocument = false,
                          XmlContent = xmlIrsaliye
                      });

                      evvotia_db mevcut_kontol = new evvotia_db();
                      ResponseMessage[] responses = client.SendDocument(documents.ToArray());

                      if (responses[0].IsSucceeded)
                      {
                          mevcut_kontol.eirs(documentUUID, documentId, "Bildirildi", Sendirsaliye.dfatNo, Sendirsaliye.irsaliyeno, Sendirsaliye.itarih);

                          mevcut_kontol.eIrsseri(Sendirsaliye.belgen);

                          MessageBox.Show("E İrsaliye Gönderim Başarılı");

                          MessageBox.Show("Bilgiler Kaydedildi");
                      }
            
                      else
                      {
                          MessageBox.Show(responses[0].Message);
                      }
                  }
              }
              else
              {
                  MemoryStream xsltStream = new MemoryStream();
                  StringWriter htmlWriter = new StringWriter();
                  XslCompiledTransform transform = new XslCompiledTransform();
                  XmlDocument irsaliyeDoc = new XmlDocument();
                  xsltStream.Write(xslttrarray, 0, xslttrarray.Length);
                  xsltStream.Position = 0;
                  irsaliyeDoc.LoadXml(xmlIrsaliye);
                  XmlReaderSettings readerSettings = new XmlReaderSettings();
                  readerSettings.DtdProcessing = DtdProcessing.Parse;
                  readerSettings.XmlResolver = null;
                  XmlReader xsltReader = XmlReader.Create(xsltStream, readerSettings);
                  transform.Load(xsltReader, XsltSettings.TrustedXslt, new XmlUrlResolver());
                  transform.Transform(irsaliyeDoc.CreateNavigator(), null, htmlWriter);
                  xsltReader.Close();
                  xsltStream.Close();
                  return htmlWriter.ToString();
              }


            return "";

        }

        public static string CreateXml<T>(T obj, string time, string actueldespachtime)
        {
            System.Xml.Serialization.XmlSerializerNamespaces namespaces = new System.Xml.Serialization.XmlSerializerNamespaces();
            namespaces.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            namespaces.Add("ext", "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2");
            namespaces.Add("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
            namespaces.Add("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
            namespaces.Add("n4", "http://www.altova.com/samplexml/other-namespace");


            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(obj.GetType());
            System.IO.StreamWriter writer = new StreamWriter("ubltr.xml");
            serializer.Serialize(writer, obj, namespaces);
            writer.Close();

            XmlDocument doc = new XmlDocument();
            doc.Load("ubltr.xml");
            String formatXml = doc.OuterXml;

            // tarih saat eşleştirme
            String FinalXml = formatXml.Replace("<cbc:IssueTime>" + time + ".0000000+03:00</cbc:IssueTime>", "<cbc:IssueTime>" + time + "</cbc:IssueTime>").Replace("<cbc:IssueTime>" + time + ".0000000+02:00</cbc:IssueTime>", "<cbc:IssueTime>" + time + "</cbc:IssueTime>").Replace("<cbc:IssueTime>" + time + ".0000000+04:00</cbc:IssueTime>", "<cbc:IssueTime>" + time + "</cbc:IssueTime>").Replace("<cbc:IssueTime>" + time + ".0000000+01:00</cbc:IssueTime>", "<cbc:IssueTime>" + time + "</cbc:IssueTime>").Replace("<cbc:ActualDespatchTime>" + actueldespachtime + ".0000000+03:00</cbc:ActualDespatchTime>", "<cbc:ActualDespatchTime>" + actueldespachtime + "</cbc:ActualDespatchTime>").Replace("<cbc:ActualDespatchTime>" + actueldespachtime + ".0000000+02:00</cbc:ActualDespatchTime>", "<cbc:ActualDespatchTime>" + actueldespachtime + "</cbc:ActualDespatchTime>").Replace("<cbc:ActualDespatchTime>" + actueldespachtime + ".0000000+04:00</cbc:ActualDespatchTime>", "<cbc:ActualDespatchTime>" + actueldespachtime + "</cbc:ActualDespatchTime>").Replace("<cbc:ActualDespatchTime>" + actueldespachtime + ".0000000+01:00</cbc:ActualDespatchTime>", "<cbc:ActualDespatchTime>" + actueldespachtime + "</cbc:ActualDespatchTime>").Replace("<ext:UBLExtensions><ext:UBLExtension /></ext:UBLExtensions>", "<ext:UBLExtensions><ext:UBLExtension><ext:ExtensionContent><auto-generated-wildcard /></ext:ExtensionContent></ext:UBLExtension></ext:UBLExtensions>");


            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(new System.IO.StringReader(FinalXml));
            xmlDoc.Save("ubltr.xml");

            XmlDocument xdoc2 = new XmlDocument();
            StringReader sr = new System.IO.StringReader(FinalXml);

            xdoc2.Load(sr);

            return xdoc2.OuterXml;



        }

    }
}
