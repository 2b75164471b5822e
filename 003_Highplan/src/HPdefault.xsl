<?xml version="1.0" encoding="utf-8"?>
<!-- Print view of a two-lane or multilane segment project: inputs, results and service volumes as tables. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html"/>
  <xsl:template match="/TMML">
    <html>
      <head><title>HIGHPLAN 2012</title></head>
      <body>
        <h2>HIGHPLAN 2012: <xsl:value-of select="Facility"/></h2>
        <h3>Project</h3>
        <xsl:apply-templates select="PROJECT"/>
        <h3>Highway Data</h3>
        <xsl:apply-templates select="HIGHWAY"/>
        <xsl:if test="HIGHWAY/MOEGROUP">
          <h3>LOS Results</h3>
          <xsl:apply-templates select="HIGHWAY/MOEGROUP"/>
        </xsl:if>
        <xsl:for-each select="LOSTABLES/CROSSSECTION[SERVICEVOL/PeakDirection != '']">
          <h3>Service Volumes: <xsl:value-of select="@Lanes * 2"/> Lanes</h3>
          <table border="1">
            <tr><th>LOS</th><th>Peak Direction</th><th>Both Directions</th><th>AADT</th></tr>
            <xsl:for-each select="SERVICEVOL">
              <tr>
                <td><xsl:value-of select="substring('ABCDE', @LOS, 1)"/></td>
                <td><xsl:value-of select="PeakDirection[. != '']"/></td>
                <td><xsl:value-of select="BothDirections[. != '']"/></td>
                <td><xsl:value-of select="AADT[. != '']"/></td>
              </tr>
            </xsl:for-each>
          </table>
        </xsl:for-each>
      </body>
    </html>
  </xsl:template>
  <!-- One row per field that holds a value. -->
  <xsl:template match="*">
    <table border="1">
      <xsl:for-each select="*[not(*)]">
        <tr><td><xsl:value-of select="name()"/></td><td><xsl:value-of select="."/></td></tr>
      </xsl:for-each>
    </table>
  </xsl:template>
</xsl:stylesheet>
