<?xml version="1.0" encoding="utf-8"?>
<!-- Print view of a two-lane facility project: inputs and results as tables, one row per segment and intersection. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html"/>
  <xsl:template match="/TMML">
    <html>
      <head><title>HIGHPLAN 2012</title></head>
      <body>
        <h2>HIGHPLAN 2012: <xsl:value-of select="Facility"/></h2>
        <h3>Project</h3>
        <xsl:apply-templates select="PROJECT" mode="fields"/>
        <h3>Highway Data</h3>
        <xsl:apply-templates select="HIGHWAY" mode="fields"/>
        <xsl:if test="HIGHWAY/MOEGROUP">
          <h3>Facility LOS Results</h3>
          <xsl:apply-templates select="HIGHWAY/MOEGROUP" mode="fields"/>
        </xsl:if>
        <h3>Segments</h3>
        <xsl:apply-templates select="HIGHWAY/SEGMENTS"/>
        <h3>Intersections</h3>
        <xsl:apply-templates select="HIGHWAY/INTERSECTIONS"/>
      </body>
    </html>
  </xsl:template>
  <xsl:template match="*" mode="fields">
    <table border="1">
      <xsl:for-each select="*[not(*)]">
        <tr><td><xsl:value-of select="name()"/></td><td><xsl:value-of select="."/></td></tr>
      </xsl:for-each>
    </table>
  </xsl:template>
  <!-- One column per field of the first entry, results included, and one row per entry. -->
  <xsl:template match="SEGMENTS|INTERSECTIONS">
    <table border="1">
      <tr>
        <th>id</th>
        <xsl:for-each select="*[1]//*[not(*)]"><th><xsl:value-of select="name()"/></th></xsl:for-each>
      </tr>
      <xsl:for-each select="*">
        <tr>
          <td><xsl:value-of select="@id"/></td>
          <xsl:for-each select=".//*[not(*)]"><td><xsl:value-of select="."/></td></xsl:for-each>
        </tr>
      </xsl:for-each>
    </table>
  </xsl:template>
</xsl:stylesheet>
