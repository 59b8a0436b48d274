/*
 * Holds fonts and Syncfusion brushes that forms, the work tree, grids and charts share, as static
 * fields behind read-only properties. SetCommonParam fills them in three steps. It resolves
 * validated font names, reads the nation code from DBAdapter to pick one font family, and then
 * builds each font and brush only if its field is still null. Until SetCommonParam runs, every
 * property except the five per-locale fonts returns null. The caller must assign _font before that
 * call, because the work-tree family is taken from it.
 */
using System;
using System.Drawing;
using Syncfusion.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace GTS2D_adp
{
	/// <summary>
	/// Summary description for CommonParam.
	/// </summary>
	public class CommonParam
	{
		/// <summary>
		/// This is the only font here that is public, writable and not built by this class.
		/// SetCommonParam reads its FontFamily, so it must be non-null before that call.
		/// </summary>
		public static System.Drawing.Font _font = null;

		// Math Font Variables
		private static System.Drawing.FontFamily _fontFamily = null;

		/// <summary>
		/// Regular 9-point font in the nation-code family. It stays null until SetCommonParam runs
		/// and is never rebuilt afterwards, even if the nation code changes.
		/// </summary>
		private static System.Drawing.Font _fontReg = null;

		/// <summary>
		/// Bold counterpart of _fontReg, created under the same null check and with the same family
		/// and size.
		/// </summary>
		private static System.Drawing.Font _fontBold = null;


		/// <summary>
		/// Font names per nation code. SetCommonParam uses the KR, JP, CH and US names to build
		/// _fontFamily, and the TW case there shares the US name.
		/// </summary>
		private static string _strFontKR = "굴림";

		private static string _strFontJP = "Tahoma";

		private static string _strFontCH = "Tahoma";

		private static string _strFontUS = "Microsoft Sans Serif";

		private static string _strFontTW = "Microsoft Sans Serif";

		/// <summary>
		/// The five per-locale 9-point fonts are created by the static initializer from the names
		/// above. Unlike the other fonts, they exist before SetCommonParam and do not depend on the
		/// nation code.
		/// </summary>
		private static System.Drawing.Font _fontKR = new System.Drawing.Font(_strFontKR, 9.0F);

		private static System.Drawing.Font _fontJP = new System.Drawing.Font(_strFontJP, 9.0F);

		private static System.Drawing.Font _fontCH = new System.Drawing.Font(_strFontCH, 9.0F);

		private static System.Drawing.Font _fontUS = new System.Drawing.Font(_strFontUS, 9.0F);

		private static System.Drawing.Font _fontTW = new System.Drawing.Font(_strFontTW, 9.0F);


		public static System.Drawing.Font fontReg
		{
			get
			{
				return _fontReg;
			}
		}

		public static System.Drawing.Font fontBold
		{
			get
			{
				return _fontBold;
			}
		}


		// Font Variables for WorkTree Widnow
		private static System.Drawing.FontFamily _fontWTFamily = null;

		/// <summary>
		/// The work-tree fonts use the family of _font, not the nation-code family, so they follow
		/// whatever font the caller placed in _font before the first SetCommonParam call.
		/// </summary>
		private static System.Drawing.Font _fontWTReg = null;

		private static System.Drawing.Font _fontWTBold = null;


		/// <summary>
		/// Reassigned from _font.FontFamily on every SetCommonParam call, even when the work-tree
		/// fonts already exist and are not rebuilt.
		/// </summary>
		public static System.Drawing.FontFamily fontWTFamily
		{
			get
			{
				return _fontWTFamily;
			}
		}

		public static System.Drawing.Font fontWTReg
		{
			get
			{
				return _fontWTReg;
			}
		}

		public static System.Drawing.Font fontWTBold
		{
			get
			{
				return _fontWTBold;
			}
		}


		public static System.Drawing.Font fontKR
		{
			get
			{
				return _fontKR;
			}
		}

		public static System.Drawing.Font fontJP
		{
			get
			{
				return _fontJP;
			}
		}

		public static System.Drawing.Font fontCH
		{
			get
			{
				return _fontCH;
			}
		}

		public static System.Drawing.Font fontUS
		{
			get
			{
				return _fontUS;
			}
		}

		public static System.Drawing.Font fontTW
		{
			get
			{
				return _fontTW;
			}
		}


		// 언어 적용 글꼴 Validation String 저장 변수
		private static string strValidateFontName_Tahoma = string.Empty;

		private static string strValidateFontName_Gulim = string.Empty;

		private static string strValidateFontName_Arial = string.Empty;

		private static string strValidateFontName_SansSerif = string.Empty;

		private static string strValidateFontName_Verdana = string.Empty;


		// Syncfusion.Grid 관련

		private static System.Drawing.Font _gridFont = null;

		/// <summary>
		/// Grid header background: a vertical gradient between two fixed RGB colors, built once by
		/// SetCommonParam.
		/// </summary>
		private static Syncfusion.Drawing.BrushInfo _syncBrushGridHeaderInterior = null;

		/// <summary>
		/// Foreground brushes per cell state. Enabled, read-only and static text are black, and
		/// disabled text is gray.
		/// </summary>
		private static Syncfusion.Drawing.BrushInfo _syncBrushGridForeEnable = null;

		private static Syncfusion.Drawing.BrushInfo _syncBrushGridForeDisable = null;

		private static Syncfusion.Drawing.BrushInfo _syncBrushGridForeReadOnly = null;

		private static Syncfusion.Drawing.BrushInfo _syncBrushGridForeStatic = null;

		/// <summary>
		/// Background brushes per cell state. Enabled cells are white, and the disabled, read-only
		/// and static states all use SystemColors.Control.
		/// </summary>
		private static Syncfusion.Drawing.BrushInfo _syncBrushGridBackEnable = null;

		private static Syncfusion.Drawing.BrushInfo _syncBrushGridBackDisable = null;

		private static Syncfusion.Drawing.BrushInfo _syncBrushGridBackReadOnly = null;

		private static Syncfusion.Drawing.BrushInfo _syncBrushGridBackStatic = null;


		public static System.Drawing.Font gridFont
		{
			get
			{
				return _gridFont;
			}
		}

		public static Syncfusion.Drawing.BrushInfo syncBrushGridHeaderInterior
		{
			get
			{
				return _syncBrushGridHeaderInterior;
			}
		}

		public static Syncfusion.Drawing.BrushInfo syncBrushGridForeEnable
		{
			get
			{
				return _syncBrushGridForeEnable;
			}
		}

		public static Syncfusion.Drawing.BrushInfo syncBrushGridForeDisable
		{
			get
			{
				return _syncBrushGridForeDisable;
			}
		}

		public static Syncfusion.Drawing.BrushInfo syncBrushGridForeReadOnly
		{
			get
			{
				return _syncBrushGridForeReadOnly;
			}
		}

		public static Syncfusion.Drawing.BrushInfo syncBrushGridForeStatic
		{
			get
			{
				return _syncBrushGridForeStatic;
			}
		}

		public static Syncfusion.Drawing.BrushInfo syncBrushGridBackEnable
		{
			get
			{
				return _syncBrushGridBackEnable;
			}
		}

		public static Syncfusion.Drawing.BrushInfo syncBrushGridBackDisable
		{
			get
			{
				return _syncBrushGridBackDisable;
			}
		}

		public static Syncfusion.Drawing.BrushInfo syncBrushGridBackReadOnly
		{
			get
			{
				return _syncBrushGridBackReadOnly;
			}
		}

		public static Syncfusion.Drawing.BrushInfo syncBrushGridBackStatic
		{
			get
			{
				return _syncBrushGridBackStatic;
			}
		}


		// 차트 표시 관련

		private static Syncfusion.Drawing.BrushInfo _syncBrushChartBack = null;

		private static Syncfusion.Drawing.BrushInfo _syncBrushChartLine = null;

		private static Syncfusion.Drawing.BrushInfo _syncBrushChartLineBlue = null;

		/// <summary>
		/// Palette for multi-series charts. It is filled once with eleven brushes in a fixed order,
		/// starting with Red and RoyalBlue, the same colors as the single-line brushes.
		/// </summary>
		private static List<Syncfusion.Drawing.BrushInfo> _syncBrushRandomChartLine = null;

		/// <summary>
		/// 7-point regular font in the nation-code family. It is smaller than every other font
		/// built here.
		/// </summary>
		private static System.Drawing.Font _chartFont = null;

		/// <summary>
		/// 9-point bold in the nation-code family: the same settings as _fontBold, but a separate
		/// instance.
		/// </summary>
		private static System.Drawing.Font _postChartFont = null;

		

		public static Syncfusion.Drawing.BrushInfo syncBrushChartBack
		{
			get
			{
				return _syncBrushChartBack;
			}
		}

		public static Syncfusion.Drawing.BrushInfo syncBrushChartLine
		{
			get
			{
				return _syncBrushChartLine;
			}
		}

		public static Syncfusion.Drawing.BrushInfo syncBrushChartLineBlue
		{
			get
			{
				return _syncBrushChartLineBlue;
			}
		}

		/// <summary>
		/// Returns the live list itself, so any caller that adds or removes brushes changes the
		/// palette for every other user.
		/// </summary>
		public static List<Syncfusion.Drawing.BrushInfo> syncBrushRandomChartLine
		{
			get
			{
				return _syncBrushRandomChartLine;
			}
		}

		public static System.Drawing.Font chartFont
		{
			get
			{
				return _chartFont;
			}
		}


		public static System.Drawing.Font postChartFont
		{
			get
			{
				return _postChartFont;
			}
		}



		/// <summary>
		/// Run this after _font is set. A later call re-resolves the font names and reassigns
		/// _fontFamily and _fontWTFamily, but builds nothing else, because every font and brush is
		/// guarded by a null check.
		/// </summary>
		public static void SetCommonParam()
		{
			// Validate 글꼴 이름 재구성
			UtilFunction.Instance.ValidateFontName("Tahoma", ref strValidateFontName_Tahoma);
			// Like the Tahoma call above, each call writes its resolved name back through ref.
			// These fields hold string.Empty until then, and the Tahoma result feeds the default
			// branch of the switch below.
			UtilFunction.Instance.ValidateFontName("굴림", ref strValidateFontName_Gulim);
			UtilFunction.Instance.ValidateFontName("Arial", ref strValidateFontName_Arial);
			UtilFunction.Instance.ValidateFontName("Sans Serif", ref strValidateFontName_SansSerif);
			UtilFunction.Instance.ValidateFontName("Verdana", ref strValidateFontName_Verdana);

			// DB 자료형 => Enum 변환
			gdbAdapter.EN_NATION_CODE enNationCode = DBAdapter.GetNationCode();

			// 언어 국가 코드에 맞는 폰트 쌍 적용
			switch (enNationCode)
			{
				// _KR, _JP and _CH use their own name constants, _US and _TW both use _strFontUS,
				// and any other nation code falls back to the Tahoma name as resolved by
				// ValidateFontName.
				case gdbAdapter.EN_NATION_CODE._KR:
					_fontFamily = new System.Drawing.FontFamily(_strFontKR);
					break;

				case gdbAdapter.EN_NATION_CODE._JP:
					_fontFamily = new System.Drawing.FontFamily(_strFontJP);
					break;

				case gdbAdapter.EN_NATION_CODE._CH:
					_fontFamily = new System.Drawing.FontFamily(_strFontCH);
					break;

				case gdbAdapter.EN_NATION_CODE._US:
				case gdbAdapter.EN_NATION_CODE._TW:
					_fontFamily = new System.Drawing.FontFamily(_strFontUS);
					break;

				default:
					_fontFamily = new System.Drawing.FontFamily(strValidateFontName_Tahoma);
					break;
			}

			// Taken from the caller-supplied _font rather than from the switch above. It throws
			// NullReferenceException if _font has not been assigned yet.
			_fontWTFamily = _font.FontFamily;

			// 공통적용 Font 적용
			if (_fontReg == null)
			{
				// Built only while null. After the first call, a different nation code still
				// reassigns _fontFamily above, but this font keeps the family it was first built
				// with.
				_fontReg = new System.Drawing.Font(_fontFamily, 9.0F, System.Drawing.FontStyle.Regular);
			}

			if (_fontBold == null)
			{
				_fontBold = new System.Drawing.Font(_fontFamily, 9.0F, System.Drawing.FontStyle.Bold);
			}


			// 작업트리윈도우 Font 적용
			if (_fontWTReg == null)
			{
				_fontWTReg = new System.Drawing.Font(_fontWTFamily, 9.0F, System.Drawing.FontStyle.Regular);
			}

			if (_fontWTBold == null)
			{
				_fontWTBold = new System.Drawing.Font(_fontWTFamily, 9.0F, System.Drawing.FontStyle.Bold);
			}


			// Syncfusion.Grid 공통 적용 사항
			if (_gridFont == null)
			{
				// Grid text uses the nation-code family at 9 points with the default regular
				// style.
				_gridFont = new System.Drawing.Font(_fontFamily, 9.0F);
			}

			if (_syncBrushGridHeaderInterior == null)
			{
				_syncBrushGridHeaderInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical
					, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
			}

			if (_syncBrushGridForeEnable == null)
			{
				_syncBrushGridForeEnable = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Black);
			}

			if (_syncBrushGridForeDisable == null)
			{
				_syncBrushGridForeDisable = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Gray);
			}

			if (_syncBrushGridForeReadOnly == null)
			{
				_syncBrushGridForeReadOnly = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Black);
			}

			if (_syncBrushGridForeStatic == null)
			{
				_syncBrushGridForeStatic = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Black);
			}

			if (_syncBrushGridBackEnable == null)
			{
				_syncBrushGridBackEnable = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.White);
			}

			if (_syncBrushGridBackDisable == null)
			{
				_syncBrushGridBackDisable = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
			}

			if (_syncBrushGridBackReadOnly == null)
			{
				_syncBrushGridBackReadOnly = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
			}

			if (_syncBrushGridBackStatic == null)
			{
				_syncBrushGridBackStatic = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
			}


			// 차트 표시 관련 폰트

			if (_chartFont == null)
			{
				_chartFont = new System.Drawing.Font(_fontFamily, 7.0F);
			}

			if (_postChartFont == null)
			{
				_postChartFont = new System.Drawing.Font(_fontFamily,9.0F, System.Drawing.FontStyle.Bold);
			}


			// 차트 표시 관련 색상

			if (_syncBrushChartBack == null)
			{
				_syncBrushChartBack = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.White);
			}

			if (_syncBrushChartLine == null)
			{
				_syncBrushChartLine = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Red);
			}

			if (_syncBrushChartLineBlue == null)
			{
				_syncBrushChartLineBlue = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.RoyalBlue);
			}

			if (_syncBrushRandomChartLine == null)
			{
				// Created and filled in one block, so the palette is either null before the first
				// call or complete with all eleven entries after it.
				_syncBrushRandomChartLine = new List<Syncfusion.Drawing.BrushInfo>();
				_syncBrushRandomChartLine.Add(new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Red));
				_syncBrushRandomChartLine.Add(new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.RoyalBlue));
				_syncBrushRandomChartLine.Add(new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Green));
				_syncBrushRandomChartLine.Add(new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Violet));
				_syncBrushRandomChartLine.Add(new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Orange));
				_syncBrushRandomChartLine.Add(new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Black));
				_syncBrushRandomChartLine.Add(new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.LightGray));
				_syncBrushRandomChartLine.Add(new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Indigo));
				_syncBrushRandomChartLine.Add(new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.LightCyan));
				_syncBrushRandomChartLine.Add(new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.LightPink));
				_syncBrushRandomChartLine.Add(new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.SeaGreen));
			}
		}
	}
}
