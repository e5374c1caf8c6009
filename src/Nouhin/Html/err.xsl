<?xml version="1.0" encoding="UTF-8"?>
<!-- チェック結果（err.xml）の表示用スタイル：業務と、異常・警告の一覧を表で表示する -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
<xsl:template match="/">
<html><body>
<h3><xsl:value-of select="//業務件名"/>（<xsl:value-of select="//契約番号"/>）</h3>
<table border="1">
<tr><th>メディア</th><th>場所</th><th>判定レベル</th><th>エラーコード</th><th>種類</th><th>内容</th><th>ガイダンス</th></tr>
<xsl:for-each select="//確認事項_異常内容|//確認事項_警告内容">
<tr><td><xsl:value-of select="メディア"/></td><td><xsl:value-of select="場所"/></td><td><xsl:value-of select="判定レベル"/></td><td><xsl:value-of select="エラーコード"/></td><td><xsl:value-of select="種類"/></td><td><xsl:value-of select="内容"/></td><td><xsl:value-of select="内容Help"/></td></tr>
</xsl:for-each>
</table>
</body></html>
</xsl:template>
</xsl:stylesheet>
