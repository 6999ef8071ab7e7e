<?xml version="1.0" encoding="UTF-8"?>
<!-- e-İrsaliye görüntü tasarımı ("irsaliye"): gönderen, alıcı, sevk ve taşıyıcı, satırlar (fiyat eklendiyse
     birim fiyat ve tutar); KAREKOD_PNG yerine InvoiceBarkodManager.xsltBarkodCevir karekodun PNG görüntüsünü koyar. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
    xmlns:n1="urn:oasis:names:specification:ubl:schema:xsd:DespatchAdvice-2"
    xmlns:cac="urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2"
    xmlns:cbc="urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2"
    exclude-result-prefixes="n1 cac cbc">
  <xsl:output method="html" encoding="UTF-8" indent="yes"/>
  <xsl:template match="/n1:DespatchAdvice">
    <html>
      <head><meta charset="UTF-8"/><title><xsl:value-of select="cbc:ID"/></title></head>
      <body style="font-family:sans-serif;font-size:12px">
        <table width="100%"><tr>
          <td valign="top"><xsl:apply-templates select="cac:DespatchSupplierParty/cac:Party"/></td>
          <td valign="top" align="center"><h2>e-İRSALİYE</h2><img src="data:image/png;base64,KAREKOD_PNG" alt="karekod"/></td>
          <td valign="top">
            <table border="1" cellspacing="0" cellpadding="2">
              <tr><td>Senaryo</td><td><xsl:value-of select="cbc:ProfileID"/></td></tr>
              <tr><td>İrsaliye Tipi</td><td><xsl:value-of select="cbc:DespatchAdviceTypeCode"/></td></tr>
              <tr><td>İrsaliye No</td><td><xsl:value-of select="cbc:ID"/></td></tr>
              <tr><td>Düzenleme Tarihi</td><td><xsl:value-of select="cbc:IssueDate"/>&#160;<xsl:value-of select="cbc:IssueTime"/></td></tr>
              <tr><td>Sevk Tarihi</td><td><xsl:value-of select="cac:Shipment/cac:Delivery/cac:Despatch/cbc:ActualDespatchDate"/></td></tr>
              <tr><td>ETTN</td><td><xsl:value-of select="cbc:UUID"/></td></tr>
            </table>
          </td>
        </tr></table>
        <h3>SAYIN</h3>
        <xsl:apply-templates select="cac:DeliveryCustomerParty/cac:Party"/>
        <h3>Taşıyıcı</h3>
        <xsl:for-each select="cac:Shipment">
          <xsl:value-of select="cac:Delivery/cac:CarrierParty/cac:PartyName/cbc:Name"/>&#160;(<xsl:value-of select="cac:Delivery/cac:CarrierParty/cac:PartyIdentification/cbc:ID"/>)<br/>
          Şoför: <xsl:value-of select="cac:ShipmentStage/cac:DriverPerson/cbc:FirstName"/>&#160;<xsl:value-of select="cac:ShipmentStage/cac:DriverPerson/cbc:FamilyName"/><br/>
          Araç Plakası: <xsl:value-of select="cac:ShipmentStage/cac:TransportMeans/cac:RoadTransport/cbc:LicensePlateID"/>&#160;
          Dorse Plakası: <xsl:value-of select="cac:TransportHandlingUnit/cac:TransportEquipment/cbc:ID"/>
        </xsl:for-each>
        <table border="1" cellspacing="0" cellpadding="2" width="100%" style="margin-top:10px">
          <tr><th>Sıra</th><th>Mal Hizmet</th><th>Miktar</th><th>Birim Fiyat</th><th>Tutar</th></tr>
          <xsl:for-each select="cac:DespatchLine">
            <xsl:variable name="fatura" select="cac:Shipment/cac:GoodsItem/cac:InvoiceLine"/>
            <tr>
              <td><xsl:value-of select="cbc:ID"/></td>
              <td><xsl:value-of select="cac:Item/cbc:Name"/></td>
              <td align="right"><xsl:value-of select="cbc:DeliveredQuantity"/>&#160;<xsl:value-of select="cbc:DeliveredQuantity/@unitCode"/></td>
              <td align="right"><xsl:if test="$fatura"><xsl:value-of select="format-number($fatura/cac:Price/cbc:PriceAmount, '0.00')"/></xsl:if></td>
              <td align="right"><xsl:if test="$fatura"><xsl:value-of select="format-number($fatura/cbc:LineExtensionAmount, '0.00')"/></xsl:if></td>
            </tr>
          </xsl:for-each>
        </table>
        <div style="padding-top:10px">
          <xsl:for-each select="cbc:Note[normalize-space(.) != '']"><p><xsl:value-of select="."/></p></xsl:for-each>
        </div>
      </body>
    </html>
  </xsl:template>
  <xsl:template match="cac:Party">
    <b><xsl:value-of select="cac:PartyName/cbc:Name"/><xsl:value-of select="cac:Person/cbc:FirstName"/>&#160;<xsl:value-of select="cac:Person/cbc:FamilyName"/></b><br/>
    <xsl:value-of select="cac:PostalAddress/cbc:StreetName"/>&#160;<xsl:value-of select="cac:PostalAddress/cbc:CitySubdivisionName"/>&#160;<xsl:value-of select="cac:PostalAddress/cbc:CityName"/><br/>
    Vergi Dairesi: <xsl:value-of select="cac:PartyTaxScheme/cac:TaxScheme/cbc:Name"/><br/>
    <xsl:for-each select="cac:PartyIdentification/cbc:ID"><xsl:value-of select="@schemeID"/>: <xsl:value-of select="."/><br/></xsl:for-each>
  </xsl:template>
</xsl:stylesheet>
