/*
 * Reads a time history from a fixed-column text file into two parallel lists of times and values,
 * which the caller reads through Time, Value and FileName after the dialog closes with OK. The
 * combo box picks the layout. The standard and user-format-1 paths share ImportData4FLIP, which
 * reads a header line for the point count and time step and then places each value of the data
 * lines at multiples of that step. User format 2 instead reads an explicit time and value from
 * every line. Format strings such as "I8, 8X, F15.8" are first turned into column widths kept in
 * _frm1Format and _frm2Format, and the line parsers then cut each line by those widths. Load must
 * run InitCtrls before Data2Dlg, and when an import step fails the click handler returns and the
 * dialog stays open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Linq;

using GTS2D_adp;
using MLib;

using TortaBex.Properties;

namespace TortaBex
{
	/// <summary>
	/// Dialog whose lists and file name are meant to be read once it closes with DialogResult.OK;
	/// after a cancel they hold whatever the last attempt left.
	/// </summary>
	public class FLIPImportFTFCForm : SFormBase
	{
		#region Constructors
		/// <summary>
		/// InitializeComponent must run first, because ApplyLanguage writes to the controls it
		/// creates.
		/// </summary>
		public FLIPImportFTFCForm()
		{
			InitializeComponent();
			ApplyLanguage();
		}
		#endregion

		#region Getters/Setters
		/// <summary>
		/// Returns the live list, not a copy, so the caller sees the same instance the parsers
		/// fill.
		/// </summary>
		internal List<double> Time
		{
			get { return _time; }
			set { _time = value; }
		}

		internal List<double> Value
		{
			get { return _value; }
			set { _value = value; }
		}

		/// <summary>
		/// Stays empty until an import succeeds, then holds the name MFileCtrl reports for the
		/// chosen path.
		/// </summary>
		internal String FileName
		{
			get { return _fileName; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Overwrites the designer's fixed captions with the text TM._LS returns for each key.
		/// </summary>
		protected override void ApplyLanguage()
		{
			lblType.Text = TM._LS("IDS_FILE_FORMAT");
			lblFilePath.Text = TM._LS("IDS_SWX_COMM_PATH_FILE");
			grpFormat.Text = TM._LS("IDS_DATA_FORMAT");
			lblFRM1.Text = TM._LS("IDS_FRM1");
			lblFRM2.Text = TM._LS("IDS_FRM2");
			lblND.Text = TM._LS("IDS_ND");
			lblNSKIP.Text = TM._LS("IDS_NSKIP");
			btnImport.Text = TM._LS("IDS_IMPORT");
			btnClose.Text = TM._LS("IDS_CANCEL");
			Text = TM._LS("IDS_IMPORT_EQFUNC");
		}

		public override void InitCtrls()
		{
			// 지진파 형식
			cmbType.ResetItem();
			// The keys are eType values cast to uint, which ChangeType, the browse handler and the
			// import handler read back through GetCurSelKey.
			cmbType.AddItem((uint)eType.TYPE_STD_FLIP,
				TM._LS("IDS_FLIP_STANDARD_FORMAT"));
			cmbType.AddItem((uint)eType.TYPE_MANUAL_FRM1,
				TM._LS("IDS_USER_FORMAT1"));
			cmbType.AddItem((uint)eType.TYPE_MANUAL_FRM2,
				TM._LS("IDS_USER_FORMAT2"));

			// 무시할 라인수
			edtNSKIP.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
			edtNSKIP.SetValueType(false);
			// 데이타 총개수
			edtND.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
			edtND.SetValueType(false);
		}

		public override void Data2Dlg()
		{
			// Selecting the key does not apply the dependent enable and default logic by itself
			// here, so ChangeType is called directly.
			cmbType.SetCurrentSelByKey((uint)eType.TYPE_STD_FLIP);
			ChangeType();
		}

		// dlg -> data
		public override Boolean Dlg2Data()
		{
			// Only shrinks list capacity; the contents are left as the import produced them.
			_time.TrimExcess();
			_value.TrimExcess();

			return true;
		}

		// member func
		private void ChangeType()
		{
			// FRM1 is editable only for user format 1, FRM2 and NSKIP for both user formats, and
			// ND only for user format 2. The standard format disables all four and leaves their
			// text untouched.
			uint ntype = cmbType.GetCurSelKey();
			lblFRM1.Enabled = ntype == (uint)eType.TYPE_MANUAL_FRM1;
			txtFRM1.Enabled = ntype == (uint)eType.TYPE_MANUAL_FRM1;
			lblFRM2.Enabled = ntype == (uint)eType.TYPE_MANUAL_FRM1 || ntype == (uint)eType.TYPE_MANUAL_FRM2;
			txtFRM2.Enabled = ntype == (uint)eType.TYPE_MANUAL_FRM1 || ntype == (uint)eType.TYPE_MANUAL_FRM2;
			lblNSKIP.Enabled = ntype == (uint)eType.TYPE_MANUAL_FRM1 || ntype == (uint)eType.TYPE_MANUAL_FRM2;
			edtNSKIP.Enabled = ntype == (uint)eType.TYPE_MANUAL_FRM1 || ntype == (uint)eType.TYPE_MANUAL_FRM2;
			lblND.Enabled = ntype == (uint)eType.TYPE_MANUAL_FRM2;
			edtND.Enabled = ntype == (uint)eType.TYPE_MANUAL_FRM2;

			switch (ntype)
			{
				case (uint)eType.TYPE_MANUAL_FRM1:
					{
						// Format-1 defaults match the standard layout's data part (five 16-wide
						// values, 7 skipped lines); txtFRM1 keeps whatever it held.
						txtFRM2.Text = "5F16.8";
						edtNSKIP.SetValue(7);
						edtND.SetValue(1000);
					}; break;
				case (uint)eType.TYPE_MANUAL_FRM2:
					{
						// Format-2 default reads a 7-wide time, skips 2 columns, then reads an
						// 11-wide value per line.
						txtFRM2.Text = "F7.2, 2X, F11.4";
						edtNSKIP.SetValue(1);
						edtND.SetValue(30000);
					}; break;
			}
		}

		// FRM1 형식 분석
		struct t_frm1 {
			/// <summary>
			/// Width of the first integer header field, taken from the digits after 'I' in the
			/// first FRM1 item.
			/// </summary>
			public int waveNum;
			/// <summary>
			/// Columns skipped after the first integer, from the digits before 'X'.
			/// </summary>
			public int empty1;
			/// <summary>
			/// Width of the point-count field in the header line.
			/// </summary>
			public int nd;
			public int empty2;
			/// <summary>
			/// Parsed from the fifth FRM1 item; the header parser only uses it to find where dt
			/// starts.
			/// </summary>
			public t_format dtFormat;

			/// <summary>
			/// The argument is never read; the constructor zeroes every field and builds a zeroed
			/// t_format.
			/// </summary>
			public t_frm1(bool init) {
				this.dtFormat = new t_format(true);
				this.waveNum = this.empty1 = this.nd = this.empty2 = 0;
			}

			public void Initialize() {
				this.waveNum = this.empty1 = this.nd = this.empty2 = 0;
				this.dtFormat.Initialize();
			}
		}

		// FRM2 형식 참조
		struct t_format {
			/// <summary>
			/// Non-zero marks a skip entry of this many columns; F entries always keep it at 0.
			/// </summary>
			public int empty;
			/// <summary>
			/// Repeat count of an F entry, 1 when no digits precede 'F'.
			/// </summary>
			public int loop;
			/// <summary>
			/// Column width of each value read by an F entry.
			/// </summary>
			public int space;
			public int decimalP;

            public t_format( bool init ) {
				this.empty = this.loop = this.space = this.decimalP = 0;
			}

			public void Initialize() {
				this.empty = this.loop = this.space = this.decimalP = 0;
			}
		}

		/// <summary>
		/// Rebuilt by GetFRM1Space before every FLIP-style import.
		/// </summary>
		t_frm1 _frm1Format = new t_frm1( true );
		/// <summary>
		/// Ordered field list used by both line parsers; cleared and rebuilt by GetFRM2Space.
		/// </summary>
		List<t_format> _frm2Format = new List<t_format>();
		
		/// <summary>
		/// Needs exactly five comma-separated items in I, X, I, X, F order; upper-casing also
		/// accepts lowercase letters. "I8, 8X, I8, 8X, F15.8" gives widths 8, 8, 8, 8 and an F
		/// entry of loop 1, space 15, decimalP 8. An item without its letter leaves its width at 0,
		/// and bad digits return false with no message.
		/// </summary>
		private Boolean GetFRM1Space( String frm1 ) {
			_frm1Format.Initialize();
			if( frm1 == String.Empty ) return false;

			String chGet0 = frm1.Trim().ToUpper();
			String[] chGetList = chGet0.Split( ',' );
			if( chGetList.Length != 5 ) {
				MessageBox.Show( TM._LS("IDS_NEED_5FORMAT"), DBAdapter.GetProductName() );
				return false;
			}

			String chGet = chGetList[0];
			if( chGet.Contains( 'I' ) ) {
				String chGetThis = chGet.Trim();
				int chFind = chGetThis.IndexOf( 'I' );
				if( chFind >= 0 ) {
					String dataField = chGetThis.Substring( chFind+1 );
					if( !int.TryParse( dataField, out _frm1Format.waveNum ) )
						return false;
				}
			}
			chGet = chGetList[1];
			if( chGet.Contains( 'X' ) ) {
				String chGetThis = chGet.Trim();
				int chFind = chGetThis.IndexOf( 'X' );
				if( chFind > 0 ) {
					String dataField = chGetThis.Substring( 0, chFind );
					if( !int.TryParse( dataField, out _frm1Format.empty1 ) )
						return false;
				}
			}
			chGet = chGetList[2];
			if( chGet.Contains( 'I' ) ) {
				String chGetThis = chGet.Trim();
				int chFind = chGetThis.IndexOf( 'I' );
				if( chFind >= 0 ) {
					String dataField = chGetThis.Substring( chFind+1 );
					if( !int.TryParse( dataField, out _frm1Format.nd ) )
						return false;
				}
			}
			chGet = chGetList[3];
			if( chGet.Contains( 'X' ) ) {
				String chGetThis = chGet.Trim();
				int chFind = chGetThis.IndexOf( 'X' );
				if( chFind > 0 ) {
					String dataField = chGetThis.Substring( 0, chFind );
					if( !int.TryParse( dataField, out _frm1Format.empty2 ) )
						return false;
				}
			}
			chGet = chGetList[4];
			if( chGet.Contains( 'F' ) ) {
				String chGetThis = chGet.Trim();
				int chFind = chGetThis.IndexOf( 'F' );
				if( chFind >= 0 ) {
					// loop
					if( chFind > 0 ) {
						String dataField = chGetThis.Substring( 0, chFind );
						if( !int.TryParse( dataField, out _frm1Format.dtFormat.loop ) )
							return false;
					} else {
						_frm1Format.dtFormat.loop = 1;
					}
					// n.m
					String chGetSub = chGetThis.Substring( chFind+1 );
					String chGetTemp = chGetSub.Trim();
					int chFindSub = chGetTemp.IndexOf( '.' );
					// "F15" with no point gives space 15 and decimalP 0.
					if( chFindSub < 0 ) {	// not found '.'
						if( !int.TryParse( chGetTemp, out _frm1Format.dtFormat.space ) )
							return false;
						_frm1Format.dtFormat.decimalP = 0;
					} else {	// found '.'
						String chGetThis2 = chGetTemp.Trim();
						String chGetRet = chGetThis2.Substring( 0, chFindSub );
						if( !int.TryParse( chGetRet, out _frm1Format.dtFormat.space ) )
							return false;
						chGetRet = chGetThis2.Substring( chFindSub + 1 );
						String chGetThis3 = chGetRet.Trim();
						if( !int.TryParse( chGetThis3, out _frm1Format.dtFormat.decimalP ) )
							return false;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Accepts any number of items. "5F16.8" gives one entry (loop 5, space 16), and "F7.2, 2X,
		/// F11.4" gives three entries: a value, a 2-column skip, a value. Items containing neither
		/// F nor X are ignored, and an X item needs digits before the letter to be kept.
		/// </summary>
		private Boolean GetFRM2Space( String frm2 ) {
			_frm2Format.Clear();

			if( frm2 == String.Empty ) return false;

			String chGet0 = frm2.Trim().ToUpper();
			String[] chGetList = chGet0.Split( ',' );
			foreach( String chGet in chGetList ) {
				if( chGet.Contains( 'F' ) ) {
					String chGetThis = chGet.Trim();
					int chFind = chGetThis.IndexOf( 'F' );
					if( chFind >= 0 ) {
						t_format eqSubFormat = new t_format( true );
						// loop
						if( chFind > 0 ) {
							String dataField = chGetThis.Substring( 0, chFind );
							if( !int.TryParse( dataField, out eqSubFormat.loop ) )
								return false;
						} else {
							eqSubFormat.loop = 1;
						}
						// n.m
						String chGetSub = chGetThis.Substring( chFind+1 );
						String chGetTemp = chGetSub.Trim();
						int chFindSub = chGetTemp.IndexOf( '.' );
						if( chFindSub < 0 ) {	// not found '.'
							if( !int.TryParse( chGetTemp, out eqSubFormat.space ) )
								return false;
							eqSubFormat.decimalP = 0;
						} else {	// found '.'
							String chGetThis2 = chGetTemp.Trim();
							String chGetRet = chGetThis2.Substring( 0, chFindSub );
							if( !int.TryParse( chGetRet, out eqSubFormat.space ) )
								return false;
							chGetRet = chGetThis2.Substring( chFindSub + 1 );
							String chGetThis3 = chGetRet.Trim();
							if( !int.TryParse( chGetThis3, out eqSubFormat.decimalP ) )
								return false;
						}
						eqSubFormat.empty = 0;
						_frm2Format.Add( eqSubFormat );
					}
				} else if( chGet.Contains( 'X' ) ) {
					String chGetThis = chGet.Trim();
					int chFind = chGetThis.IndexOf( 'X' );
					if( chFind > 0 ) {
						t_format eqSubFormat = new t_format( true );
						String dataField = chGetThis.Substring( 0, chFind );
						if( !int.TryParse( dataField, out eqSubFormat.empty ) )
							return false;
						_frm2Format.Add( eqSubFormat );
					}
				}
			}
			// Also returns true when no item produced an entry; the line parsers then reject every
			// line.
			_frm2Format.TrimExcess();

			return true;
		}
		
		/// <summary>
		/// Both result lists get a leading (0, 0) point before any file data, so every file value
		/// is placed after time zero.
		/// </summary>
		private Boolean ImportData4FLIP( uint nskip, String frm1, String frm2 ) {
			if( !GetFRM1Space( frm1 ) ) return false;
			if( !GetFRM2Space( frm2 ) ) return false;

			_time.Clear();
			_value.Clear();

			_time.Add( 0 );
			_value.Add( 0 );

			StreamReader sr = new StreamReader( txtFilePath.Text );
			String readline = sr.ReadLine();
			// The header line is read before the loop and never counted, so nskip counts only the
			// lines after the header.
			uint line = 0, dataLine = 0, waveNum = 0, nd = 0;
			double dt = 0;
			try {
				// Supplies nd, the cap on data points, and dt, the spacing of their times.
				if( !ParseFLIPTypeFRM1( readline, out waveNum, out nd, out dt ) ) return false;
				readline = sr.ReadLine();
				while( readline != null ) {
					line++;
					if( line > nskip ) {
						// The cap is checked between lines only, so every value of the line that
						// crosses nd is still kept.
						if( dataLine >= nd ) break;
						if( !ParseFLIPTypeFRM2( readline, dt, ref dataLine ) ) return false;
					}
					readline = sr.ReadLine();
				}
				sr.Close();
			} catch( FileNotFoundException e ) {
				MessageBox.Show( e.Message, DBAdapter.GetProductName() );
				sr.Close();
				return false;
			}

			return true;
		}

		/// <summary>
		/// The outputs are zeroed first, so a failed parse leaves 0 in all three.
		/// </summary>
		private Boolean ParseFLIPTypeFRM1( String str, out uint waveNum, out uint nd, out double dt ) {
			waveNum = nd = 0;
			dt = 0;

			if( String.IsNullOrEmpty( str ) ) return ErrorFRM1();

			// 501  0.0200   248
			int pos = 0;
			// Header fields are cut by fixed width from the FRM1 layout: with "I8, 8X, I8, 8X,
			// F15.8" the first count is columns 0-7, the second 16-23, and dt is everything from
			// column 32 on. A line shorter than these widths is reported as a parse error.
			if( str.Length < _frm1Format.waveNum + _frm1Format.empty1 + _frm1Format.nd + _frm1Format.empty2 )
				return ErrorFRM1();
			String chGet = str.Substring( 0, _frm1Format.waveNum );
			if( !uint.TryParse( chGet, out waveNum ) ) return ErrorFRM1();
			pos = _frm1Format.waveNum;
			// The blank columns are cut only to advance pos; their text is not checked.
			chGet = str.Substring( pos, _frm1Format.empty1 );
			pos += _frm1Format.empty1;
			chGet = str.Substring( pos, _frm1Format.nd );
			if( !uint.TryParse( chGet, out nd ) ) return ErrorFRM1();
			pos += _frm1Format.nd;
			chGet = str.Substring( pos, _frm1Format.empty2 );
			pos += _frm1Format.empty2;
			chGet = str.Substring( pos );
			if( !double.TryParse( chGet, out dt ) ) return ErrorFRM1();

			return true;
		}

		/// <summary>
		/// An empty line or an empty format list returns false without a message, which ends the
		/// import silently.
		/// </summary>
		private Boolean ParseFLIPTypeFRM2( String str, double dt, ref uint dataLine ) {
			if( _frm2Format.Count < 1 ) return false;
			if( str == String.Empty ) return false;

			foreach( t_format ft in _frm2Format ) {
				if( str == String.Empty ) break;
				if( ft.empty > 0 ) {
					// A skip wider than the remaining text ends this line.
					if( str.Length < ft.empty ) break; // END
					str = str.Substring( ft.empty );
					continue;
				}

				for( int i = 0; i < ft.loop; i++ ) {
					if( str == String.Empty ) break;
					// 나머지가 있으나, space 보다 작다면.
					if( str.Length < ft.space ) {
						double dataG = 0;
						if( !double.TryParse( str, out dataG ) ) return ErrorFRM2();
						_value.Add( dataG );
						// With dt = 0.02 the first file value gets time 0.02, the fifth 0.10, and
						// the next line continues from 0.12.
						double timeG = dt * (++dataLine);
						_time.Add( timeG );
						str = String.Empty;
						break;
					}
					String chGet = str.Substring( 0, ft.space );
					double dataGet = 0;
					if( !double.TryParse( chGet, out dataGet ) ) return ErrorFRM2();
					_value.Add( dataGet );
					double timeGet = dt * (++dataLine);
					_time.Add( timeGet );
					// 다음 읽기
					if( str.Length > ft.space+1 ) {
						str = str.Substring( ft.space );
					} else {
						str = String.Empty;
						break;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Returns false so callers can write return ErrorFRM1() and fail in one step.
		/// </summary>
		private Boolean ErrorFRM1() {
			MessageBox.Show( TM._LS("IDS_ERROR_JJ_ND_DT"), DBAdapter.GetProductName() );
			return false;
		}

		private Boolean ImportData4User1() {
			if( txtFRM1.Text == String.Empty ) {
				MessageBox.Show( TM._LS("IDS_NOT_EXIST_FRM1"), DBAdapter.GetProductName() );
				txtFRM1.Focus();
				txtFRM1.SelectAll();
				return false;
			}
			if( txtFRM2.Text == String.Empty ) {
				MessageBox.Show( TM._LS("IDS_NOT_EXIST_FRM2"), DBAdapter.GetProductName() );
				txtFRM2.Focus();
				txtFRM2.SelectAll();
				return false;
			}
			if( edtNSKIP.Text == String.Empty ) {
				MessageBox.Show( TM._LS("IDS_NOT_EXIST_NSKIP"), DBAdapter.GetProductName() );
				edtNSKIP.Focus();
				edtNSKIP.SelectAll();
				return false;
			}
			uint nskip = (uint)edtNSKIP.GetValue();
			// Format 1 requires at least 2 skipped lines; the standard path passes 7.
			if( nskip < 2 ) {
				MessageBox.Show( TM._LS( "IDS_NSKIP_MT_1" ), DBAdapter.GetProductName() );
				edtNSKIP.Focus();
				edtNSKIP.SelectAll();
				return false;
			}

            // Format 1 reuses the standard reader with the user's format strings in place of the
            // fixed ones.
            return ImportData4FLIP( nskip, txtFRM1.Text, txtFRM2.Text );
		}

		private Boolean ImportData4User2() {
			if( txtFRM2.Text == String.Empty ) {
				MessageBox.Show( TM._LS("IDS_NOT_EXIST_FRM2"), DBAdapter.GetProductName() );
				txtFRM2.Focus();
				txtFRM2.SelectAll();
				return false;
			}
			if( edtNSKIP.Text == String.Empty ) {
				MessageBox.Show( TM._LS("IDS_NOT_EXIST_NSKIP"), DBAdapter.GetProductName() );
				edtNSKIP.Focus();
				edtNSKIP.SelectAll();
				return false;
			}
			if( edtND.Text == String.Empty ) {
				MessageBox.Show( TM._LS("IDS_NOT_EXIST_ND"), DBAdapter.GetProductName() );
				edtND.Focus();
				edtND.SelectAll();
				return false;
			}
			uint nskip = (uint)edtNSKIP.GetValue();
			// Format 2 requires at least 1 skipped line, unlike the 2 demanded for format 1.
			if( nskip < 1 ) {
				MessageBox.Show( TM._LS( "IDS_NSKIP_MT_0" ), DBAdapter.GetProductName() );
				edtNSKIP.Focus();
				edtNSKIP.SelectAll();
				return false;
			}

			// 참조 형식
			if( !GetFRM2Space( txtFRM2.Text ) ) return false;
			
			_time.Clear();
			_value.Clear();

			// first value
			_time.Add( 0 );
			_value.Add( 0 );

			// 데이타 총개수
			uint nd = (uint)edtND.GetValue();

			// Unlike the FLIP path there is no header: every line after the first nskip is a data
			// row.
			StreamReader sr = new StreamReader( txtFilePath.Text );
			uint line = 0, dataLine = 0;
			try {
				String readline = sr.ReadLine();
				while( readline != null ) {
					line++;
					if( line > nskip ) {
						// Here dataLine counts rows, not values, so nd is the number of time/value
						// pairs.
						if( dataLine >= nd ) break;
						if( !ParseUserTypeFRM2( readline, ref dataLine ) ) return false;
					}
					readline = sr.ReadLine();
				}
				sr.Close();
			} catch( FileNotFoundException e ) {
				MessageBox.Show( e.Message, DBAdapter.GetProductName() );
				sr.Close();
				return false;
			}

			return true;
		}

		private Boolean ParseUserTypeFRM2( String str, ref uint dataLine ) {
			if( _frm2Format.Count < 1 ) return false;
			if( str == String.Empty ) return false;

			// Counts numbers taken from this line: 0 means the next goes to _time, 1 to _value,
			// and a third is an error.
			int lineStorage = 0;
			double data = 0;

			foreach( t_format ft in _frm2Format ) {
				if( str == String.Empty ) break;
				if( ft.empty > 0 ) {
					if( str.Length < ft.empty ) break;
					str = str.Substring( ft.empty );
					continue;
				}

				for( int i = 0; i < ft.loop; i++ ) {
					if( str == String.Empty ) break;
					// 나머지가 있으나, space 보다 작다면.
					if( str.Length < ft.space ) {
						if( !double.TryParse( str, out data ) ) return ErrorFRM2();
						if( lineStorage == 0 ) _time.Add( data );
						else if( lineStorage == 1 ) _value.Add( data );
						else return ErrorFRM2();
						lineStorage++;
						str = String.Empty;
						break;
					}
					String chGet = str.Substring( 0, ft.space );
					if( !double.TryParse( chGet, out data ) ) return ErrorFRM2();
					if( lineStorage == 0 ) _time.Add( data );
					else if( lineStorage == 1 ) _value.Add( data );
					else return ErrorFRM2();
					lineStorage++;
					// With "F7.2, 2X, F11.4" and the row "   0.01  0.123400", chars 0-6 give time
					// 0.01, two columns are skipped, and the shorter remainder "0.123400" gives
					// the value.
					if( str.Length > ft.space ) {
						str = str.Substring( ft.space );
					} else {
						str = String.Empty;
						break;
					}
				}
			}

			// Exactly one time and one value per row are required. A failed row may already have
			// appended a time, leaving the lists unequal in length.
			if( lineStorage != 2 ) return ErrorFRM2();

			dataLine++;

			return true;
		}

		/// <summary>
		/// Splits on single spaces and skips empty tokens, so runs of spaces separate fields. The
		/// first two numbers become time and value and anything after them is ignored.
		/// </summary>
		private Boolean ParseFRM2( String str, ref double time, ref double value ) {
			time = 0;
			value = 0;

			if( str == String.Empty ) return ErrorFRM1();

			// 기본적으로 TFS 형식을 따른다. 2원소가 존재하는지만 체크
			uint elCount = 0;
			String[] chList = str.Split( ' ' );
			foreach( String chGet in chList ) {
				String chGetT = chGet.Trim();
				if( chGetT == String.Empty ) continue;
				if( elCount == 0 ) {
					if( !double.TryParse( chGetT, out time ) ) return ErrorFRM2();
					elCount++;
				} else if( elCount == 1 ) {
					if( !double.TryParse( chGetT, out value ) ) return ErrorFRM2();
					elCount++;
				}
				if( elCount == 2 ) break;
			}

			if( elCount != 2 ) return ErrorFRM2();

			return true;
		}

		/// <summary>
		/// Shared message for any data line that cannot be read; returns false for direct use in
		/// return statements.
		/// </summary>
		private Boolean ErrorFRM2() {
			MessageBox.Show( TM._LS( "IDS_CANNT_READ_EQDATA" ), DBAdapter.GetProductName() );
			return false;
		}

		private Boolean ImportData4NORBEVIA() {
			return true;
		}

		// event
		private void OnLoadForm( object sender, EventArgs e ) {
			// InitCtrls must fill the combo before Data2Dlg can select a key in it.
			InitCtrls();	Data2Dlg();
		}

		private void OnSelectedIndexChangedCmbType( object sender, EventArgs e ) {
			ChangeType();
		}

		private void OnClickedBtnBrowser( object sender, EventArgs e ) {
			// 참조할 확장자
			uint selType = cmbType.GetCurSelKey();
			String filter = TM._LS("IDS_SGS_THD_FILTER");
			String title = TM._LS("IDS_NORBEVIA_FORMAT_EQDATA");
			// Filter and title start at the NORBEVIA strings, so an unmatched key keeps those.
			switch( selType ) {
				case (uint)eType.TYPE_STD_FLIP :
					filter = TM._LS("IDS_ALL_FILE_FILTER");
					title = TM._LS("IDS_FLIP_STANDARD_FORMAT_EQDATA");
					break;
				case ( uint )eType.TYPE_MANUAL_FRM1 :
					filter = TM._LS("IDS_ALL_FILE_FILTER");
					title = TM._LS("IDS_USER_FORMAT1_EQDATA");
					break;
				case ( uint )eType.TYPE_MANUAL_FRM2 :
					filter = TM._LS("IDS_ALL_FILE_FILTER");
					title = TM._LS("IDS_USER_FORMAT2_EQDATA");
					break;
				case ( uint )eType.TYPE_NORBEVIA :
					filter = TM._LS("IDS_SGS_THD_FILTER");
					title = TM._LS("IDS_NORBEVIA_FORMAT_EQDATA");
					break;
			}
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = filter;
			dlg.Title = title;
			DialogResult ret = dlg.ShowDialog();
			// A cancelled dialog leaves the typed path unchanged.
			if( ret == DialogResult.OK ) {
				txtFilePath.Text = dlg.FileName;
			}
		}

		private void OnClickedBtnImport( object sender, EventArgs e ) {
			// 파일 경로 check
			if( !File.Exists( txtFilePath.Text ) ) {
				MessageBox.Show(
					String.Format( TM._LS("IDS_ADP_DBADAPTER_ERROR_FILE_"), txtFilePath.Text ),
					DBAdapter.GetProductName() );
				txtFilePath.Focus();
				txtFilePath.SelectAll();
				return;
			}

			uint selType = cmbType.GetCurSelKey();
			switch( selType ) {
				case ( uint )eType.TYPE_STD_FLIP:
					// These constants match the designer defaults of txtFRM1, txtFRM2 and
					// edtNSKIP, so the standard format ignores the edit boxes.
					if( !ImportData4FLIP(7, "I8, 8X, I8, 8X, F15.8", "5F16.8") ) return;
					break;
				case ( uint )eType.TYPE_MANUAL_FRM1 :
					if( !ImportData4User1() ) return;
					break;
				case ( uint )eType.TYPE_MANUAL_FRM2 :
					if( !ImportData4User2() ) return;
					break;
				case ( uint )eType.TYPE_NORBEVIA :
					if( !ImportData4NORBEVIA() ) return;
					break;
			}

			// Runs only after a successful import, so FileName never names a file that failed to
			// parse.
			MFileCtrl m_mfd = new MFileCtrl( txtFilePath.Text );
			_fileName = m_mfd.GetFileName();

			DialogResult = DialogResult.OK;
			Close();
		}

		private void OnClickedBtnCancel( object sender, EventArgs e ) {
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Disposes the designer container, which owns the combo and both UnitText boxes passed it
		/// in InitializeComponent.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing && (components != null) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Code Generatored by Visual Studio
		private System.ComponentModel.IContainer components = null;
		private MComboBoxStrNData cmbType;
		private Label lblType;
		private TextBox txtFilePath;
		private Label lblFilePath;
		private Button btnBrowser;
		private GroupBox grpFormat;
		private Label lblND;
		private Label lblNSKIP;
		private UnitText edtND;
		private Button btnImport;
		private Button btnClose;
		private UnitText edtNSKIP;
		private Label lblFRM2;
		private Label lblFRM1;
		private TextBox txtFRM2;
		private TextBox txtFRM1;

		/// <summary>
		/// Builds the layout and wires Load, the combo's selection change and the three button
		/// clicks; the Korean captions are replaced by ApplyLanguage.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.cmbType = new MComboBoxStrNData(this.components);
			this.lblType = new System.Windows.Forms.Label();
			this.txtFilePath = new System.Windows.Forms.TextBox();
			this.lblFilePath = new System.Windows.Forms.Label();
			this.btnBrowser = new System.Windows.Forms.Button();
			this.grpFormat = new System.Windows.Forms.GroupBox();
			this.lblFRM2 = new System.Windows.Forms.Label();
			this.lblFRM1 = new System.Windows.Forms.Label();
			this.txtFRM2 = new System.Windows.Forms.TextBox();
			this.txtFRM1 = new System.Windows.Forms.TextBox();
			this.edtNSKIP = new GTS2D_adp.UnitText(this.components);
			this.lblND = new System.Windows.Forms.Label();
			this.lblNSKIP = new System.Windows.Forms.Label();
			this.edtND = new GTS2D_adp.UnitText(this.components);
			this.btnImport = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.grpFormat.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmbType
			// 
			this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbType.FormattingEnabled = true;
			this.cmbType.IsMeasuring = true;
			this.cmbType.Location = new System.Drawing.Point(115, 12);
			this.cmbType.Name = "cmbType";
			this.cmbType.Size = new System.Drawing.Size(322, 20);
			this.cmbType.TabIndex = 1;
			this.cmbType.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChangedCmbType);
			// 
			// lblType
			// 
			this.lblType.AutoSize = true;
			this.lblType.Location = new System.Drawing.Point(12, 15);
			this.lblType.Name = "lblType";
			this.lblType.Size = new System.Drawing.Size(53, 12);
			this.lblType.TabIndex = 0;
			this.lblType.Text = "파일형식";
			// 
			// txtFilePath
			// 
			this.txtFilePath.Location = new System.Drawing.Point(115, 39);
			this.txtFilePath.Name = "txtFilePath";
			this.txtFilePath.Size = new System.Drawing.Size(291, 21);
			this.txtFilePath.TabIndex = 3;
			// 
			// lblFilePath
			// 
			this.lblFilePath.AutoSize = true;
			this.lblFilePath.Location = new System.Drawing.Point(12, 44);
			this.lblFilePath.Name = "lblFilePath";
			this.lblFilePath.Size = new System.Drawing.Size(53, 12);
			this.lblFilePath.TabIndex = 2;
			this.lblFilePath.Text = "파일경로";
			// 
			// btnBrowser
			// 
			this.btnBrowser.Image = global::TortaBex.Properties.Resources.open_16;
			this.btnBrowser.Location = new System.Drawing.Point(410, 38);
			this.btnBrowser.Name = "btnBrowser";
			this.btnBrowser.Size = new System.Drawing.Size(27, 23);
			this.btnBrowser.TabIndex = 4;
			this.btnBrowser.UseVisualStyleBackColor = true;
			this.btnBrowser.Click += new System.EventHandler(this.OnClickedBtnBrowser);
			// 
			// grpFormat
			// 
			this.grpFormat.Controls.Add(this.lblFRM2);
			this.grpFormat.Controls.Add(this.lblFRM1);
			this.grpFormat.Controls.Add(this.txtFRM2);
			this.grpFormat.Controls.Add(this.txtFRM1);
			this.grpFormat.Controls.Add(this.edtNSKIP);
			this.grpFormat.Controls.Add(this.lblND);
			this.grpFormat.Controls.Add(this.lblNSKIP);
			this.grpFormat.Controls.Add(this.edtND);
			this.grpFormat.Location = new System.Drawing.Point(14, 67);
			this.grpFormat.Name = "grpFormat";
			this.grpFormat.Size = new System.Drawing.Size(423, 135);
			this.grpFormat.TabIndex = 5;
			this.grpFormat.TabStop = false;
			this.grpFormat.Text = "데이터 형식";
			// 
			// lblFRM2
			// 
			this.lblFRM2.AutoSize = true;
			this.lblFRM2.Location = new System.Drawing.Point(6, 53);
			this.lblFRM2.Name = "lblFRM2";
			this.lblFRM2.Size = new System.Drawing.Size(111, 12);
			this.lblFRM2.TabIndex = 2;
			this.lblFRM2.Text = "데이터형식 (FRM2)";
			// 
			// lblFRM1
			// 
			this.lblFRM1.AutoSize = true;
			this.lblFRM1.Location = new System.Drawing.Point(6, 25);
			this.lblFRM1.Name = "lblFRM1";
			this.lblFRM1.Size = new System.Drawing.Size(111, 12);
			this.lblFRM1.TabIndex = 0;
			this.lblFRM1.Text = "데이터형식 (FRM1)";
			// 
			// txtFRM2
			// 
			this.txtFRM2.Location = new System.Drawing.Point(185, 49);
			this.txtFRM2.Name = "txtFRM2";
			this.txtFRM2.Size = new System.Drawing.Size(232, 21);
			this.txtFRM2.TabIndex = 3;
			this.txtFRM2.Text = "5F16.8";
			// 
			// txtFRM1
			// 
			this.txtFRM1.Location = new System.Drawing.Point(185, 21);
			this.txtFRM1.Name = "txtFRM1";
			this.txtFRM1.Size = new System.Drawing.Size(232, 21);
			this.txtFRM1.TabIndex = 1;
			this.txtFRM1.Text = "I8, 8X, I8, 8X, F15.8";
			// 
			// edtNSKIP
			// 
			this.edtNSKIP.Location = new System.Drawing.Point(185, 77);
			this.edtNSKIP.Name = "edtNSKIP";
			this.edtNSKIP.Size = new System.Drawing.Size(79, 21);
			this.edtNSKIP.TabIndex = 5;
			this.edtNSKIP.Text = "7";
			this.edtNSKIP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edtNSKIP.TransValue = true;
			this.edtNSKIP.UnitType = gdbAdapter.D_UNITSYS._NONE;
			this.edtNSKIP.UnitValue = 7;
			this.edtNSKIP.valueTypeDouble = true;
			// 
			// lblND
			// 
			this.lblND.AutoSize = true;
			this.lblND.Location = new System.Drawing.Point(6, 108);
			this.lblND.Name = "lblND";
			this.lblND.Size = new System.Drawing.Size(116, 12);
			this.lblND.TabIndex = 6;
			this.lblND.Text = "데이터 총 개수 (ND)";
			// 
			// lblNSKIP
			// 
			this.lblNSKIP.AutoSize = true;
			this.lblNSKIP.Location = new System.Drawing.Point(6, 81);
			this.lblNSKIP.Name = "lblNSKIP";
			this.lblNSKIP.Size = new System.Drawing.Size(131, 12);
			this.lblNSKIP.TabIndex = 4;
			this.lblNSKIP.Text = "무시할 라인수 (NSKIP)";
			// 
			// edtND
			// 
			this.edtND.Location = new System.Drawing.Point(185, 104);
			this.edtND.Name = "edtND";
			this.edtND.Size = new System.Drawing.Size(79, 21);
			this.edtND.TabIndex = 7;
			this.edtND.Text = "1000";
			this.edtND.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edtND.TransValue = true;
			this.edtND.UnitType = gdbAdapter.D_UNITSYS._NONE;
			this.edtND.UnitValue = 1000;
			this.edtND.valueTypeDouble = true;
			// 
			// btnImport
			// 
			this.btnImport.Location = new System.Drawing.Point(281, 208);
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new System.Drawing.Size(75, 23);
			this.btnImport.TabIndex = 6;
			this.btnImport.Text = "불러오기";
			this.btnImport.UseVisualStyleBackColor = true;
			this.btnImport.Click += new System.EventHandler(this.OnClickedBtnImport);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(362, 208);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 7;
			this.btnClose.Text = "취소";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.OnClickedBtnCancel);
			// 
			// FLIPImportFTFCForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(450, 241);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnImport);
			this.Controls.Add(this.grpFormat);
			this.Controls.Add(this.btnBrowser);
			this.Controls.Add(this.lblFilePath);
			this.Controls.Add(this.txtFilePath);
			this.Controls.Add(this.lblType);
			this.Controls.Add(this.cmbType);
			this.Name = "FLIPImportFTFCForm";
			this.Text = "지진파함수 불러오기";
			this.Load += new System.EventHandler(this.OnLoadForm);
			this.grpFormat.ResumeLayout(false);
			this.grpFormat.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Data
		/// <summary>
		/// Paired with _value index by index; the import paths keep both lists the same length.
		/// </summary>
		List<double> _time = new List<double>();
		List<double> _value = new List<double>();
		/// <summary>
		/// Set only by a successful import in OnClickedBtnImport.
		/// </summary>
		String _fileName = String.Empty;
		#endregion
	}
}
