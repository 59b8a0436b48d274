<?xml version="1.0" encoding="utf-8"?>
<!-- Table style for the report generator, Chinese: the shared table style with its default font. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:import href="dynagen_table_style.xsl"/>
  <xsl:variable name="font" select="'SimSun'"/>
</xsl:stylesheet>
