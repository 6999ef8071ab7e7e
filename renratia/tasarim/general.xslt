<?xml version="1.0" encoding="UTF-8"?>
<!-- e-Fatura / e-Arşiv görüntü tasarımı ("general"): taraflar, satırlar, KDV ve toplamlar; KAREKOD_PNG
     yerine InvoiceBarkodManager.xsltBarkodCevir karekodun PNG görüntüsünü koyar. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
    xmlns:n1="urn:oasis:names:specification:ubl:schema:xsd:Invoice-2"
    xmlns:cac="urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2"
    xmlns:cbc="urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2"
    exclude-result-prefixes="n1 cac cbc">
  <xsl:output method="html" encoding="UTF-8" indent="yes"/>
  <xsl:template match="/n1:Invoice">
    <html>
      <head><meta charset="UTF-8"/><title><xsl:value-of select="cbc:ID"/></title></head>
      <body style="font-family:sans-serif;font-size:12px">
        <table width="100%"><tr>
          <td valign="top">
            <xsl:apply-templates select="cac:AccountingSupplierParty/cac:Party"/>
          </td>
          <td valign="top" align="center"><h2>e-FATURA</h2><img src="data:image/png;base64,KAREKOD_PNG" alt="karekod"/></td>
          <td valign="top">
            <table border="1" cellspacing="0" cellpadding="2">
              <tr><td>Senaryo</td><td><xsl:value-of select="cbc:ProfileID"/></td></tr>
              <tr><td>Fatura Tipi</td><td><xsl:value-of select="cbc:InvoiceTypeCode"/></td></tr>
              <tr><td>Fatura No</td><td><xsl:value-of select="cbc:ID"/></td></tr>
              <tr><td>Fatura Tarihi</td><td><xsl:value-of select="cbc:IssueDate"/></td></tr>
              <tr><td>ETTN</td><td><xsl:value-of select="cbc:UUID"/></td></tr>
            </table>
          </td>
        </tr></table>
        <h3>SAYIN</h3>
        <xsl:apply-templates select="cac:AccountingCustomerParty/cac:Party"/>
        <table border="1" cellspacing="0" cellpadding="2" width="100%" style="margin-top:10px">
          <tr><th>Sıra</th><th>Mal Hizmet</th><th>Miktar</th><th>Birim Fiyat</th><th>İskonto</th><th>KDV Oranı</th><th>KDV Tutarı</th><th>Mal Hizmet Tutarı</th></tr>
          <xsl:for-each select="cac:InvoiceLine">
            <tr>
              <td><xsl:value-of select="cbc:ID"/></td>
              <td><xsl:value-of select="cac:Item/cbc:Name"/></td>
              <td align="right"><xsl:value-of select="cbc:InvoicedQuantity"/>&#160;<xsl:value-of select="cbc:InvoicedQuantity/@unitCode"/></td>
              <td align="right"><xsl:value-of select="format-number(cac:Price/cbc:PriceAmount, '0.00')"/></td>
              <td align="right"><xsl:value-of select="format-number(sum(cac:AllowanceCharge/cbc:Amount), '0.00')"/></td>
              <td align="right">%<xsl:value-of select="cac:TaxTotal/cac:TaxSubtotal[1]/cbc:Percent"/></td>
              <td align="right"><xsl:value-of select="format-number(cac:TaxTotal/cbc:TaxAmount, '0.00')"/></td>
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
          <tr><td>Vergiler Dahil Toplam Tutar</td><td align="right"><xsl:value-of select="format-number(cac:LegalMonetaryTotal/cbc:TaxInclusiveAmount, '0.00')"/></td></tr>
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
    E-Posta: <xsl:value-of select="cac:Contact/cbc:ElectronicMail"/>
  </xsl:template>
</xsl:stylesheet>
