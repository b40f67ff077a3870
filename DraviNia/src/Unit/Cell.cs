/*
 * Holds the data of a single grid cell: key, row and column names and indexes, area, colors, text
 * and images. A property grid shows the settable Custom values and the read-only Cell values
 * through attributed properties that wrap the public fields. Copy makes a deep copy by serializing
 * with BinaryFormatter and reading the bytes back. Deserialize accepts only the types listed in
 * CellBinder. Either step returns null when it fails.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DraviNia.Unit
{
    [Serializable()]
    public class Cell
    {
        /// <summary>
        /// The properties in the Custom category read and write the matching public field, so a
        /// change in the property grid and a change through the field are the same.
        /// </summary>
        [Category("Custom"), RefreshProperties(RefreshProperties.All), DisplayName("Fore Color")]
        [Description("Set the color of the cell")]
        [DefaultValue(typeof(Color), "Black")]
        public Color CellForeColor
        {
            get
            {
                return this.ForeColor;
            }
            set
            {
                this.ForeColor = value;
            }
        }
        [Category("Custom"), RefreshProperties(RefreshProperties.All), DisplayName("Background Color")]
        [Description("Set the background color of the cell")]
        [DefaultValue(typeof(Color), "White")]
        public Color CellBackColor
        {
            get
            {
                return this.BackColor;
            }
            set
            {
                this.BackColor = value;
            }
        }
        [Category("Custom"), RefreshProperties(RefreshProperties.All), DisplayName("Enabled")]
        [Description("Set the enabled of the cell")]
        [DefaultValue(true)]
        public bool CellEnabled
        {
            get
            {
                return this.Enabled;
            }
            set
            {
                this.Enabled = value;
            }
        }
        [Category("Custom"), RefreshProperties(RefreshProperties.All), DisplayName("Custom Key")]
        [Description("Set the custom key of the cell")]
        [DefaultValue("")]
        public String CellCustomKey
        {
            get
            {
                return this.CustomKey;
            }
            set
            {
                this.CustomKey = value;
            }
        }
        [Category("Custom"), RefreshProperties(RefreshProperties.All), DisplayName("Custom Text")]
        [Description("Set the custom text of the cell")]
        [DefaultValue("")]
        public String CellCustomText
        {
            get
            {
                return this.CustomText;
            }
            set
            {
                this.CustomText = value;
            }
        }

        /// <summary>
        /// Cell category properties have no setter, so the property grid shows them as read-only;
        /// the fields behind them can still be set directly.
        /// </summary>
        [Category("Cell"), RefreshProperties(RefreshProperties.All), DisplayName("Key")]
        [Description("The key of the cell")]
        [DefaultValue("")]
        public String CellKey
        {
            get
            {
                return this.Key;
            }
        }
        [Category("Cell"), RefreshProperties(RefreshProperties.All), DisplayName("Row")]
        [Description("The row of the cell")]
        public String CellRow
        {
            get
            {
                return this.Row;
            }
        }
        [Category("Cell"), RefreshProperties(RefreshProperties.All), DisplayName("Column")]
        [Description("The column of the cell")]
        public String CellColumn
        {
            get
            {
                return this.Column;
            }
        }
        [Category("Cell"), RefreshProperties(RefreshProperties.All), DisplayName("Row Index")]
        [Description("The row index of the cell")]
        public int CellRowIndex
        {
            get
            {
                return this.RowIndex;
            }
        }
        [Category("Cell"), RefreshProperties(RefreshProperties.All), DisplayName("Column Index")]
        [Description("The column index of the cell")]
        public int CellColumnIndex
        {
            get
            {
                return this.ColumnIndex;
            }
        }
        [Category("Cell"), RefreshProperties(RefreshProperties.All), DisplayName("Index")]
        [Description("The index of the cell")]
        public int CellIndex
        {
            get
            {
                return this.Index;
            }
        }

        /// <summary>
        /// Index values of -1 and empty strings mark a cell whose position has not been assigned.
        /// </summary>
        public int Index = -1;
        public String Key = "";
        public String Row = "";
        public String Column = "";
        public int RowIndex = -1;
        public int ColumnIndex = -1;
        public String CustomKey = "";
        public String CustomText = "";
        public RectangleF Area = RectangleF.Empty;
        public Color ForeColor = Color.Black;
        public Color BackColor = Color.White;
        public String Text = "";
        public String Tooltip = "";
        public CellType Type = CellType.Detail;
        public Image BackgroundImage = null;
        /// <summary>
        /// Left out of serialization, so Copy does not carry the source's value across.
        /// </summary>
        [NonSerialized]
        public StringFormat TextFormat = new StringFormat();
        public long StatusID = -1;
        public bool Enabled = true;
        [NonSerialized]
        public Image OverlayImage = null;

        public Cell()
        {
        }

        /// <summary>
        /// Resolves a type only when both its full name and its assembly's simple name match an
        /// entry in _AllowedTypes. Assembly version and culture are ignored, because only the Name
        /// part of the assembly name is compared.
        /// </summary>
        private sealed class CellBinder : System.Runtime.Serialization.SerializationBinder
        {
            private static readonly Type[] _AllowedTypes = new Type[] { typeof(Cell), typeof(CellType), typeof(Color), typeof(RectangleF), typeof(Bitmap) };

            public override Type BindToType(String pAssemblyName, String pTypeName)
            {
                String _AssemblyName = new System.Reflection.AssemblyName(pAssemblyName).Name;
                foreach (Type _Type in _AllowedTypes)
                {
                    if (_Type.FullName == pTypeName && _Type.Assembly.GetName().Name == _AssemblyName)
                    {
                        return _Type;
                    }
                }
                // The exception is caught in Deserialize, which turns a stream naming any other
                // type into a null result.
                throw new System.Runtime.Serialization.SerializationException("Type not allowed: " + pTypeName);
            }
        }

        /// <summary>
        /// CustomKey overrides Key when it is non-empty: Key "A1" with CustomKey "" gives "A1", and
        /// with CustomKey "X" gives "X".
        /// </summary>
        public String GetRealKey()
        {
            return String.IsNullOrEmpty(this.CustomKey) ? this.Key : this.CustomKey;
        }
        /// <summary>
        /// Returns null when either step fails, because a failed Serialize hands null to
        /// Deserialize, whose exception is caught.
        /// </summary>
        public Cell Copy()
        {
            return Deserialize(this.Serialize());
        }
        /// <summary>
        /// Any serialization error is swallowed and reported only as a null return.
        /// </summary>
        public Byte[] Serialize()
        {
            try
            {
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter _Binary = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                using (System.IO.MemoryStream _Stream = new System.IO.MemoryStream(1024))
                {
                    _Binary.Serialize(_Stream, this);
                    return _Stream.ToArray();
                }
            }
            catch (Exception)
            {
            }
            return null;
        }
        public static Cell Deserialize(Byte[] pData)
        {
            try
            {
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter _Binary = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                // The binder is set before reading, so type checks apply to every object in the
                // stream, not only to the top-level one.
                _Binary.Binder = new CellBinder();
                using (System.IO.MemoryStream _Stream = new System.IO.MemoryStream(pData))
                {
                    // A stream whose root object is an allowed type other than Cell yields null
                    // through the as cast.
                    return _Binary.Deserialize(_Stream) as Cell;
                }
            }
            catch (Exception)
            {
            }
            return null;
        }
    }
}
