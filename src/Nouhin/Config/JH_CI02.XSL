<?xml version="1.0" encoding="UTF-8"?>
<!-- INDEX_D.XMLの表示用スタイル：要素名と値を表で表示する -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
<xsl:template match="/">
<html><body><table border="1">
<xsl:for-each select="//*[not(*)]"><tr><td><xsl:value-of select="name()"/></td><td><xsl:value-of select="."/></td></tr></xsl:for-each>
</table></body></html>
</xsl:template>
</xsl:stylesheet>
