<?xml version="1.0" encoding="utf-8"?>
<!--
  Table style for the report generator: turns the <DRGTable> file that MakeTableXml
  writes into a WordprocessingML table that Range.InsertXML inserts.
  Header rows come first (repeated on each page when Header/@HeaderRepeat is 1), then the
  records. Merges: MergeCol/MergeColCount span columns, MergeRow/MergeRowCount start a vertical
  merge; the cells a merge covers are not in the source, so each row is laid over the columns
  still covered from the rows above ($cov: per column, 3 digits of rows still covered and
  3 digits of the span to write there, 000 for the other columns of a span).
  The language files import this one and set $font, the font used when a cell gives none.
  A cell's text takes its own style first, then its row's ("font-family:'X'; font-size:Npt;
  font-weight:bold; font-style:italic; color:#RRGGBB; text-decoration:underline").
  Shading: the cell's bgcolor, else its row's; a row colour of #000000 (no setup given) or
  #FFFFFFFF (colour -1) means none.
-->
<xsl:stylesheet version="1.0"
    xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
    xmlns:w="http://schemas.microsoft.com/office/word/2003/wordml">
  <xsl:output method="xml" encoding="utf-8" indent="no"/>

  <xsl:variable name="font" select="'Times New Roman'"/>
  <xsl:variable name="size" select="10"/>

  <xsl:template match="/DRGTable">
    <w:wordDocument>
      <w:body>
        <w:tbl>
          <w:tblPr>
            <w:tblW w:w="0" w:type="auto"/>
            <w:tblBorders>
              <w:top w:val="single" w:sz="4"/>
              <w:left w:val="single" w:sz="4"/>
              <w:bottom w:val="single" w:sz="4"/>
              <w:right w:val="single" w:sz="4"/>
              <w:insideH w:val="single" w:sz="4"/>
              <w:insideV w:val="single" w:sz="4"/>
            </w:tblBorders>
          </w:tblPr>
          <xsl:apply-templates select="Header|Records"/>
        </w:tbl>
      </w:body>
    </w:wordDocument>
  </xsl:template>

  <xsl:template match="Header|Records">
    <xsl:variable name="first" select="*[1]/*"/>
    <xsl:call-template name="row">
      <xsl:with-param name="row" select="*[1]"/>
      <xsl:with-param name="n" select="count($first) + sum($first/@MergeCol | $first/@MergeColCount) - count($first/@MergeCol | $first/@MergeColCount)"/>
      <xsl:with-param name="cov" select="''"/>
    </xsl:call-template>
  </xsl:template>

  <xsl:template name="row">
    <xsl:param name="row"/>
    <xsl:param name="n"/>
    <xsl:param name="cov"/>
    <xsl:if test="$row">
      <w:tr>
        <xsl:if test="$row/../@HeaderRepeat = '1'">
          <w:trPr><w:tblHeader/></w:trPr>
        </xsl:if>
        <xsl:call-template name="cells">
          <xsl:with-param name="row" select="$row"/>
          <xsl:with-param name="col" select="1"/>
          <xsl:with-param name="i" select="1"/>
          <xsl:with-param name="n" select="$n"/>
          <xsl:with-param name="cov" select="$cov"/>
        </xsl:call-template>
      </w:tr>
      <xsl:variable name="next">
        <xsl:call-template name="cover">
          <xsl:with-param name="row" select="$row"/>
          <xsl:with-param name="col" select="1"/>
          <xsl:with-param name="i" select="1"/>
          <xsl:with-param name="n" select="$n"/>
          <xsl:with-param name="cov" select="$cov"/>
        </xsl:call-template>
      </xsl:variable>
      <xsl:call-template name="row">
        <xsl:with-param name="row" select="$row/following-sibling::*[1]"/>
        <xsl:with-param name="n" select="$n"/>
        <xsl:with-param name="cov" select="string($next)"/>
      </xsl:call-template>
    </xsl:if>
  </xsl:template>

  <!-- Column span and row span of a cell, 1 when not given. -->
  <xsl:template name="span">
    <xsl:param name="v"/>
    <xsl:choose>
      <xsl:when test="number($v) &gt; 1"><xsl:value-of select="number($v)"/></xsl:when>
      <xsl:otherwise>1</xsl:otherwise>
    </xsl:choose>
  </xsl:template>

  <xsl:template name="cells">
    <xsl:param name="row"/>
    <xsl:param name="col"/>
    <xsl:param name="i"/>
    <xsl:param name="n"/>
    <xsl:param name="cov"/>
    <xsl:if test="$col &lt;= $n">
      <xsl:variable name="left" select="number(concat('0', substring($cov, ($col - 1) * 6 + 1, 3)))"/>
      <xsl:variable name="wide" select="number(concat('0', substring($cov, ($col - 1) * 6 + 4, 3)))"/>
      <xsl:choose>
        <xsl:when test="$left &gt; 0">
          <xsl:if test="$wide &gt; 0">
            <w:tc>
              <w:tcPr>
                <xsl:if test="$wide &gt; 1"><w:gridSpan w:val="{$wide}"/></xsl:if>
                <w:vmerge/>
              </w:tcPr>
              <w:p/>
            </w:tc>
          </xsl:if>
          <xsl:call-template name="cells">
            <xsl:with-param name="row" select="$row"/>
            <xsl:with-param name="col" select="$col + 1"/>
            <xsl:with-param name="i" select="$i"/>
            <xsl:with-param name="n" select="$n"/>
            <xsl:with-param name="cov" select="$cov"/>
          </xsl:call-template>
        </xsl:when>
        <xsl:otherwise>
          <xsl:variable name="cell" select="$row/*[$i]"/>
          <xsl:variable name="cs"><xsl:call-template name="span"><xsl:with-param name="v" select="$cell/@MergeCol | $cell/@MergeColCount"/></xsl:call-template></xsl:variable>
          <xsl:variable name="rs"><xsl:call-template name="span"><xsl:with-param name="v" select="$cell/@MergeRow | $cell/@MergeRowCount"/></xsl:call-template></xsl:variable>
          <w:tc>
            <w:tcPr>
              <xsl:if test="$cs &gt; 1"><w:gridSpan w:val="{$cs}"/></xsl:if>
              <xsl:if test="$rs &gt; 1"><w:vmerge w:val="restart"/></xsl:if>
              <xsl:variable name="bg">
                <xsl:choose>
                  <xsl:when test="string-length($cell/@bgcolor) = 7"><xsl:value-of select="$cell/@bgcolor"/></xsl:when>
                  <xsl:when test="string-length($row/@bgcolor) = 7 and $row/@bgcolor != '#000000'"><xsl:value-of select="$row/@bgcolor"/></xsl:when>
                </xsl:choose>
              </xsl:variable>
              <xsl:if test="$bg != ''"><w:shd w:val="clear" w:color="auto" w:fill="{substring($bg, 2)}"/></xsl:if>
            </w:tcPr>
            <xsl:if test="$cell">
              <xsl:call-template name="text">
                <xsl:with-param name="cell" select="$cell"/>
                <xsl:with-param name="style" select="concat($cell/@style, ';', $row/@style)"/>
              </xsl:call-template>
            </xsl:if>
            <xsl:if test="not($cell)"><w:p/></xsl:if>
          </w:tc>
          <xsl:call-template name="cells">
            <xsl:with-param name="row" select="$row"/>
            <xsl:with-param name="col" select="$col + $cs"/>
            <xsl:with-param name="i" select="$i + 1"/>
            <xsl:with-param name="n" select="$n"/>
            <xsl:with-param name="cov" select="$cov"/>
          </xsl:call-template>
        </xsl:otherwise>
      </xsl:choose>
    </xsl:if>
  </xsl:template>

  <!-- The coverage string for the row below: what is still covered, plus this row's vertical merges. -->
  <xsl:template name="cover">
    <xsl:param name="row"/>
    <xsl:param name="col"/>
    <xsl:param name="i"/>
    <xsl:param name="n"/>
    <xsl:param name="cov"/>
    <xsl:if test="$col &lt;= $n">
      <xsl:variable name="left" select="number(concat('0', substring($cov, ($col - 1) * 6 + 1, 3)))"/>
      <xsl:variable name="wide" select="number(concat('0', substring($cov, ($col - 1) * 6 + 4, 3)))"/>
      <xsl:choose>
        <xsl:when test="$left &gt; 0">
          <xsl:value-of select="format-number($left - 1, '000')"/>
          <xsl:value-of select="format-number(($left &gt; 1) * $wide, '000')"/>
          <xsl:call-template name="cover">
            <xsl:with-param name="row" select="$row"/>
            <xsl:with-param name="col" select="$col + 1"/>
            <xsl:with-param name="i" select="$i"/>
            <xsl:with-param name="n" select="$n"/>
            <xsl:with-param name="cov" select="$cov"/>
          </xsl:call-template>
        </xsl:when>
        <xsl:otherwise>
          <xsl:variable name="cell" select="$row/*[$i]"/>
          <xsl:variable name="cs"><xsl:call-template name="span"><xsl:with-param name="v" select="$cell/@MergeCol | $cell/@MergeColCount"/></xsl:call-template></xsl:variable>
          <xsl:variable name="rs"><xsl:call-template name="span"><xsl:with-param name="v" select="$cell/@MergeRow | $cell/@MergeRowCount"/></xsl:call-template></xsl:variable>
          <xsl:value-of select="format-number($rs - 1, '000')"/>
          <xsl:value-of select="format-number(($rs &gt; 1) * $cs, '000')"/>
          <xsl:call-template name="repeat">
            <xsl:with-param name="token" select="concat(format-number($rs - 1, '000'), '000')"/>
            <xsl:with-param name="count" select="$cs - 1"/>
          </xsl:call-template>
          <xsl:call-template name="cover">
            <xsl:with-param name="row" select="$row"/>
            <xsl:with-param name="col" select="$col + $cs"/>
            <xsl:with-param name="i" select="$i + 1"/>
            <xsl:with-param name="n" select="$n"/>
            <xsl:with-param name="cov" select="$cov"/>
          </xsl:call-template>
        </xsl:otherwise>
      </xsl:choose>
    </xsl:if>
  </xsl:template>

  <xsl:template name="repeat">
    <xsl:param name="token"/>
    <xsl:param name="count"/>
    <xsl:if test="$count &gt; 0">
      <xsl:value-of select="$token"/>
      <xsl:call-template name="repeat">
        <xsl:with-param name="token" select="$token"/>
        <xsl:with-param name="count" select="$count - 1"/>
      </xsl:call-template>
    </xsl:if>
  </xsl:template>

  <!-- One paragraph: alignment from Align, run formatting from the style text. -->
  <xsl:template name="text">
    <xsl:param name="cell"/>
    <xsl:param name="style"/>
    <xsl:variable name="align" select="translate($cell/@Align, 'ABCDEFGHIJKLMNOPQRSTUVWXYZ', 'abcdefghijklmnopqrstuvwxyz')"/>
    <xsl:variable name="family" select="substring-before(substring-after($style, &quot;font-family:'&quot;), &quot;'&quot;)"/>
    <xsl:variable name="pt" select="substring-before(substring-after($style, 'font-size:'), 'pt')"/>
    <w:p>
      <w:pPr>
        <xsl:choose>
          <xsl:when test="$align = 'center' or $align = 'right' or $align = 'left'"><w:jc w:val="{$align}"/></xsl:when>
          <xsl:when test="$align = 'justify'"><w:jc w:val="both"/></xsl:when>
        </xsl:choose>
      </w:pPr>
      <w:r>
        <w:rPr>
          <xsl:choose>
            <xsl:when test="$family != ''"><w:rFonts w:ascii="{$family}" w:h-ansi="{$family}" w:fareast="{$family}"/></xsl:when>
            <xsl:otherwise><w:rFonts w:ascii="{$font}" w:h-ansi="{$font}" w:fareast="{$font}"/></xsl:otherwise>
          </xsl:choose>
          <xsl:if test="contains($style, 'font-weight:bold')"><w:b/></xsl:if>
          <xsl:if test="contains($style, 'font-style:italic')"><w:i/></xsl:if>
          <xsl:if test="contains($style, 'text-decoration:underline')"><w:u w:val="single"/></xsl:if>
          <xsl:if test="contains($style, 'color:#')"><w:color w:val="{substring(substring-after($style, 'color:#'), 1, 6)}"/></xsl:if>
          <xsl:choose>
            <xsl:when test="number($pt) &gt; 0"><w:sz w:val="{number($pt) * 2}"/></xsl:when>
            <xsl:otherwise><w:sz w:val="{$size * 2}"/></xsl:otherwise>
          </xsl:choose>
        </w:rPr>
        <w:t><xsl:value-of select="$cell"/></w:t>
      </w:r>
    </w:p>
  </xsl:template>
</xsl:stylesheet>
