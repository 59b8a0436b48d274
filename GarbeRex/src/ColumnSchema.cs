/*
 * Describes one grid column: its key name, header text, value type, hidden flag, number format,
 * unit type and a per-class sequence ID. The abstract base constructor asks the subclass for the
 * ID and the default number format, so both overrides run before any subclass constructor body and
 * must not rely on subclass instance fields. PreColumnSchema adds read-only, null, default-value,
 * width and cell-control settings, and takes IDs from one static counter shared by all its
 * instances.
 */
using System;

using GTS2D_adp;
using gdbAdapter;
using GTS2D_cmd;
using MAF.UI.Forms.Grid;
using System.Data;

using System.Windows.Forms;
using MAF.UI;

namespace GarbeRex
{
   public abstract class ColumnSchema
   {
      /// <summary>
      /// These three pieces build the unit header in HeaderName: the plain header, a line break,
      /// then the unit inside parentheses.
      /// </summary>
      public static readonly string OPEN_BRACKET= "(";
      public static readonly string CLOSE_BRACKET = ")";
      public static readonly string DELIMITER = "\n";

      private int _ID;
      public int ID
      {
         get { return _ID; }
      }

      string _strName;
      string _strHeaderName;
      /// <summary>
      /// With unit type _NONE the plain header comes back unchanged; otherwise the five parts are
      /// joined, so header "Length" with a unit string U from cAdapter.GetUnitSystem gives
      /// "Length\n(U)", a two-line header. HeaderNamePure always returns the plain text.
      /// </summary>
      public string HeaderName
      {
         get
         {
            if( _unitType == D_UNITSYS._NONE )
               return _strHeaderName;

            string temp = "{0}{1}{2}{3}{4}";
            object[] aData = 
            {
               _strHeaderName, DELIMITER,
               OPEN_BRACKET,
               cAdapter.GetUnitSystem(_unitType),
               CLOSE_BRACKET,
            };

            return string.Format(temp, aData);
         }
      }

      public string HeaderNamePure
      {
         get { return _strHeaderName; }
      }

      public string Name
      {
         get { return _strName; }
      }

      Type _type;
      public Type Type
      {
         get { return _type; }
      }

      bool _isHide;
      public bool IsHide
      {
         get { return _isHide; }
         set { _isHide = value; }
      }

      string _format;
      public string Format
      {
         get { return _format; }
      }

      int _unitType;
      public int UnitType
      {
         get { return _unitType; }
      }

      public ColumnSchema(string name, string headerName, Type type, bool isHide, string format,int unitType)
      {
         this._ID = GetNewID();

         this._strName = name;
         this._strHeaderName = headerName;
         this._type = type;
         this._isHide = isHide;

         // Only double columns keep a format, and a null one falls back to the subclass
         // DefaultFormat; any other type gets an empty string even when a format was passed.
         if (type == typeof(double))
         {
            if (format == null)
               this._format = this.DefaultFormat;
            else
               this._format = format;
         }
         else
         {
            this._format = string.Empty;
         }

         _unitType = unitType;
      }
      /// <summary>
      /// Called once per instance from the constructor; the value becomes ID.
      /// </summary>
      protected abstract int GetNewID();

      protected abstract string DefaultFormat { get; }

      public virtual System.Data.DataTable GetDataTable()
      {
         return null;
      }

      /// <summary>
      /// Lowers only this column's ID by one, say from 3 to 2, and throws at 0 so the ID never goes
      /// negative; the subclass counter is untouched.
      /// </summary>
      public void DecreaseID()
      {
         if (_ID < 1)
            throw new Exception();

         _ID--;
      }
   }

   public class PreColumnSchema : ColumnSchema
   {
      private readonly bool _readOnly;
      private readonly bool _allowDBNull;
      private readonly bool _hasDefaultValue;

      private readonly object _defaultValue;

      private readonly int _width;
      private readonly DelCreateCTCtrl _createCellTypeCtrl;

      public PreColumnSchema(string name, string headerName, Type type, bool readOnly, bool isHide, bool allowDBNull, object defaultValue, int unitType, string format, DelCreateCTCtrl createCellTypeCtrl, int width)
         : base(name, headerName, type, isHide, format, unitType)
      {
         this._readOnly = readOnly;
         this._allowDBNull = allowDBNull;

         this._defaultValue = defaultValue;
         // HasDefaultValue is true exactly when a non-null default was given, so a null default
         // and no default look the same to callers.
         if (this._defaultValue != null)
            this._hasDefaultValue = true;
         else
            this._hasDefaultValue = false;

         this._createCellTypeCtrl = createCellTypeCtrl;

         this._width = width;
      }

      /// <summary>
      /// The shorter constructors reuse name as the header, pass a null format so double columns
      /// get DefaultFormat, and use unit type _NONE, width 0 and a null cell-control delegate where
      /// those are left out.
      /// </summary>
      public PreColumnSchema(string name, Type type,
                             bool readOnly, bool isHide, bool allowDBNull,
                             object defaultValue, DelCreateCTCtrl createCellTypeCtrl, int width)
         : this(name, name, type, readOnly, isHide,  allowDBNull, defaultValue, D_UNITSYS._NONE, null, createCellTypeCtrl, width)
      { }
      public PreColumnSchema(string name, Type type,
                             bool readOnly, bool isHide, bool allowDBNull,
                             object defaultValue, DelCreateCTCtrl createCellTypeCtrl)
         : this(name, name, type, readOnly, isHide, allowDBNull, defaultValue, D_UNITSYS._NONE, null, createCellTypeCtrl, 0)
      { }
      public PreColumnSchema(string name, Type type,
                             bool readOnly, bool isHide, bool allowDBNull,
                             object defaultValue, int unitType, int width)
         : this(name, name, type, readOnly, isHide, allowDBNull, defaultValue, unitType, null, null, width)
      { }
      public PreColumnSchema(string name, Type type,
                             bool readOnly, bool isHide, bool allowDBNull,
                             object defaultValue, int unitType)
         : this(name, name, type, readOnly, isHide, allowDBNull, defaultValue, unitType, null, null, 0)
      { }
      public PreColumnSchema(string name, Type type,
                             bool readOnly, bool isHide, bool allowDBNull,
                             object defaultValue)
         : this(name, name, type, readOnly, isHide, allowDBNull, defaultValue, D_UNITSYS._NONE, null, null, 0)
      { }

      public bool ReadOnly
      {
         get { return _readOnly; }
      }
      public bool AllowDBNull
      {
         get { return _allowDBNull; }
      }
      public bool HasDefaultValue
      {
         get { return _hasDefaultValue; }
      }
      public object DefaultValue
      {
         get
         {
            return this._defaultValue;
         }
      }

      public DelCreateCTCtrl CreateCellTypeCtrl
      {
         get { return _createCellTypeCtrl; }
      }

      public int Width
      {
         get { return _width; }
      }

      protected override string DefaultFormat
      {
         get { return DEFAULT_FORMAT; }
      }
      /// <summary>
      /// "F4" is the fixed-point format with four decimals, so 1.23456 shows as 1.2346.
      /// </summary>
      private static readonly string DEFAULT_FORMAT = string.Format("F{0}", 4);

      /// <summary>
      /// The first PreColumnSchema built gets ID 0, the next 1, and so on; ResetId sets it back so
      /// the next column starts again at 0.
      /// </summary>
      private static int _staticID = 0;
      protected override int GetNewID()
      {
         return _staticID++;
      }

      public static void ResetId()
      {
         _staticID = 0;
      }
   }
}
