<?xml version="1.0" encoding="UTF-8"?>
<!-- e-Adisyon görüntü tasarımı: SendadisyonCls önizlemede bununla HTML'e çevirir ve gönderirken belgeye gömer.
     İşletme, masa/garson, alıcı, satırlar, vergiler ve toplamlar. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
    xmlns:n1="urn:oasis:names:specification:ubl:schema:xsd:CreditNote-2"
    xmlns:cac="urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2"
    xmlns:cbc="urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2"
    exclude-result-prefixes="n1 cac cbc">
  <xsl:output method="html" encoding="UTF-8" indent="yes"/>
  <xsl:template match="/n1:CreditNote">
    <html>
      <head><meta charset="UTF-8"/><title><xsl:value-of select="cbc:ID"/></title></head>
      <body style="font-family:sans-serif;font-size:12px">
        <table width="100%"><tr>
          <td valign="top"><xsl:apply-templates select="cac:AccountingSupplierParty/cac:Party"/></td>
          <td valign="top" align="center"><h2>e-ADİSYON</h2></td>
          <td valign="top">
            <table border="1" cellspacing="0" cellpadding="2">
              <tr><td>Senaryo</td><td><xsl:value-of select="cbc:ProfileID"/></td></tr>
              <tr><td>Belge Tipi</td><td><xsl:value-of select="cbc:CreditNoteTypeCode"/></td></tr>
              <tr><td>Adisyon No</td><td><xsl:value-of select="cbc:ID"/></td></tr>
              <tr><td>Tarih</td><td><xsl:value-of select="cbc:IssueDate"/>&#160;<xsl:value-of select="cbc:IssueTime"/></td></tr>
              <tr><td>ETTN</td><td><xsl:value-of select="cbc:UUID"/></td></tr>
              <xsl:for-each select="cac:SellerSupplierParty/cac:Party/cac:PartyIdentification/cbc:ID">
                <tr><td><xsl:value-of select="@schemeID"/></td><td><xsl:value-of select="."/></td></tr>
              </xsl:for-each>
            </table>
          </td>
        </tr></table>
        <h3>SAYIN</h3>
        <xsl:apply-templates select="cac:AccountingCustomerParty/cac:Party"/>
        <table border="1" cellspacing="0" cellpadding="2" width="100%" style="margin-top:10px">
          <tr><th>Sıra</th><th>Mal Hizmet</th><th>Miktar</th><th>Birim Fiyat</th><th>İskonto</th><th>KDV Oranı</th><th>KDV Tutarı</th><th>Mal Hizmet Tutarı</th></tr>
          <xsl:for-each select="cac:CreditNoteLine">
            <tr>
              <td><xsl:value-of select="cbc:ID"/></td>
              <td><xsl:value-of select="cac:Item/cbc:Name"/></td>
              <td align="right"><xsl:value-of select="cbc:CreditedQuantity"/>&#160;<xsl:value-of select="cbc:CreditedQuantity/@unitCode"/></td>
              <td align="right"><xsl:value-of select="format-number(cac:Price/cbc:PriceAmount, '0.00')"/></td>
              <td align="right"><xsl:value-of select="format-number(sum(cac:AllowanceCharge/cbc:Amount), '0.00')"/></td>
              <td align="right">%<xsl:value-of select="cac:TaxTotal/cac:TaxSubtotal[1]/cbc:Percent"/></td>
              <td align="right"><xsl:value-of select="format-number(sum(cac:TaxTotal/cbc:TaxAmount), '0.00')"/></td>
              <td align="right"><xsl:value-of select="format-number(cbc:LineExtensionAmount, '0.00')"/></td>
            </tr>
          </xsl:for-each>
        </table>
        <table border="1" cellspacing="0" cellpadding="2" align="right" style="margin-top:10px">
          <tr><td>Mal Hizmet Toplam Tutarı</td><td align="right"><xsl:value-of select="format-number(cac:LegalMonetaryTotal/cbc:LineExtensionAmount, '0.00')"/></td></tr>
          <tr><td>Toplam İskonto</td><td align="right"><xsl:value-of select="format-number(cac:LegalMonetaryTotal/cbc:AllowanceTotalAmount, '0.00')"/></td></tr>
          <xsl:for-each select="cac:TaxTotal/cac:TaxSubtotal">
            <tr><td><xsl:value-of select="cac:TaxCategory/cac:TaxScheme/cbc:Name"/> (%<xsl:value-of select="cbc:Percent"/>)</td><td align="right"><xsl:value-of select="format-number(cbc:TaxAmount, '0.00')"/></td></tr>
          </xsl:for-each>
          <tr><td><b>Ödenecek Tutar</b></td><td align="right"><b><xsl:value-of select="format-number(cac:LegalMonetaryTotal/cbc:PayableAmount, '0.00')"/></b></td></tr>
        </table>
        <div style="clear:both;padding-top:10px">
          <xsl:for-each select="cbc:Note[normalize-space(.) != '']"><p><xsl:value-of select="."/></p></xsl:for-each>
        </div>
      </body>
    </html>
  </xsl:template>
  <xsl:template match="cac:Party">
    <b><xsl:value-of select="cac:PartyName/cbc:Name"/></b><br/>
    <xsl:value-of select="cac:PostalAddress/cbc:StreetName"/>&#160;<xsl:value-of select="cac:PostalAddress/cbc:CitySubdivisionName"/>&#160;<xsl:value-of select="cac:PostalAddress/cbc:CityName"/><br/>
    Vergi Dairesi: <xsl:value-of select="cac:PartyTaxScheme/cac:TaxScheme/cbc:Name"/><br/>
    <xsl:for-each select="cac:PartyIdentification/cbc:ID"><xsl:value-of select="@schemeID"/>: <xsl:value-of select="."/><br/></xsl:for-each>
  </xsl:template>
</xsl:stylesheet>
