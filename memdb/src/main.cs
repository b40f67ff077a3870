using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Drawing;
using System.Reflection;
using System.Management;

namespace memdb
{
    /// <summary>
    /// Program-wide settings, key generation and checking, and helper extensions.
    /// </summary>
    public static class main
    {
        public class HardDrive
        {
            public string Model { get; set; }
            public string Type { get; set; }
            public string SerialNo { get; set; }
            public string DeviceID { get; set; }
        }

        public static Dictionary< string, string > INIFile;

        private static string _Info;
        /// <summary>
        /// Offset added to the user number before it goes into a key. GetUser subtracts it again.
        /// </summary>
        private static int UserSalt;

        public static bool UseSmallButton;
        public static bool UseDoubleBuffer;
        public static bool NoTextBoxHighlight;
        public static bool NoShowButtonShortcut;

        static main()
        {
            INIFile              = new Dictionary< string, string >( );
            _Info                = "";
            UserSalt             = 33;
            UseSmallButton       = false;
            UseDoubleBuffer      = false;
            NoTextBoxHighlight   = false;
            NoShowButtonShortcut = false;

            // Runs once, on first use of main. The relative path resolves against the current
            // working directory.
            INIFile = ReadINI( "setting.ini" );
        }

        public static void UpdateINI()
        {
            WriteINI( "setting.ini", INIFile );
        }

        public static void Update( string pInfo )
        {
            _Info = pInfo;
        }

        private static bool IsOk()
        {
            // All key operations stay disabled until Update has stored this exact text.
            return "UNLOCK-CODE-PLACEHOLDER".CompareTo( _Info ) == 0;
        }

        /// <summary>
        /// Builds a key from the C: volume serial, pName and pUser. The result is at most pLength
        /// characters and ends with a GetHash check character.
        /// </summary>
        public static string GetKey( string pName, int pUser, int pLength )
        {
            if( IsOk() == false ) return "";

            string _Return = "";

            if( String.IsNullOrEmpty( pName ) == false )
            {
                // Example: pUser 1 gives 34 and the hex text "22". Five random filler characters
                // are appended, and the first five characters are kept. Users whose salted value
                // needs more than five hex digits are truncated.
                pUser = pUser + UserSalt;

                var _Serial_1 = GetSerial( GetHardDriveNumber( "C" ) );
                var _Serial_2 = GetSerial( pName );
                var _Hex      = ( pUser.ToString( "X" ) + GetRand( 5, 74, 88 ) ).Substring( 0, 5 );

                // Each GetSerial result is 16 characters, so the builder starts with 32.
                var _Work_01  = new StringBuilder( _Serial_1 + _Serial_2 );

                for( var _I = 0; _I < _Hex.Length; _I++ )
                {
                    // Each insert shifts the later text, so the five user characters end at
                    // indices 3, 6, 9, 12 and 15. CutUser and GetUser rely on these positions.
                    _Work_01.Insert( ( _I + 1 ) * 3, _Hex[ _I ] );
                }

                // For example, pLength 20 keeps 19 characters and the check character makes 20.
                // The longest possible key is 37 + 1.
                if( _Work_01.Length >= ( pLength - 1 ) )
                    _Return = _Work_01.ToString( 0, ( pLength - 1 ) );
                else
                    _Return = _Work_01.ToString( );

                _Return += GetHash( _Return ).ToString();
            }

            return ( _Return );
        }

        /// <summary>
        /// Keys for the same drive and name but different users compare equal, because the user
        /// characters and the check character are removed before comparing.
        /// </summary>
        public static bool CompareKey( string pKey1, string pKey2 )
        {
            if( IsOk() == false ) return false;

            var _Key1 = CutUser( pKey1 );
            var _Key2 = CutUser( pKey2 );

            _Key1 = _Key1.Substring( 0, _Key1.Length - 1 );
            _Key2 = _Key2.Substring( 0, _Key2.Length - 1 );
            return _Key1.CompareTo( _Key2 ) == 0;
        }

        /// <summary>
        /// Blanks out the characters at indices 3, 6, 9, 12 and 15, then removes every space. Any
        /// other spaces in pKey go too. Needs at least 16 characters.
        /// </summary>
        public static string CutUser( string pKey )
        {
            var _Work = new StringBuilder( pKey );

            for( int _I = 0; _I < 5; _I++ )
            {
                var _Index = ( _I + 1 ) * 3;
                _Work.Remove( _Index, 1 );
                _Work.Insert( _Index, " " );
            }

            return _Work.Replace( " ", "" ).ToString();
        }

        public static int GetUser( string pKey )
        {
            if( IsOk() == false ) return 0;

            int _Return = 0;

            if( String.IsNullOrEmpty( pKey ) ) return _Return;
            if( pKey.Length <= 1 ) return _Return;

            // Dashes are removed first, so the indices match the undashed key that GetKey
            // produced.
            pKey = pKey.Replace( "-", "" );
            var _Word = "01234567890ABCDEF";

            var _Hex      = "";
            var _AllHex   = "";
            for( int _I = 0; _I < 5; _I++ )
            {
                var _Index = ( _I + 1 ) * 3;
                _Hex += pKey[ _Index ];
                // GetRand filler uses codes 74 to 87, which are outside this set, so only the
                // user's hex digits are parsed.
                if( _Word.IndexOf( pKey[ _Index ] ) >= 0 )
                    _AllHex += pKey[ _Index ];
            }

            // Example: "22" parses to 34, which gives user 1. When nothing parses, TryParse leaves
            // 0, and 0 is returned without the salt.
            if( int.TryParse( _AllHex, System.Globalization.NumberStyles.HexNumber, null, out _Return ) )
            {
                _Return -= UserSalt;
            }

            return _Return;
        }

        public static bool IsValidKey( string pKey )
        {
            if( IsOk() == false )     return false;
            if( String.IsNullOrEmpty( pKey ) ) return false;
            if( pKey.Length <= 1 )    return false;

            pKey = pKey.Replace( "-", "" );

            // The check character covers everything before it, after dashes are removed.
            return ( pKey[ pKey.Length - 1 ] == GetHash( pKey.Substring( 0, ( pKey.Length - 1 ) ) ) );
        }

        private static string GetRand( int pCount, int pMin, int pMax )
        {
            var _Work = new StringBuilder();

            // A new generator is seeded from TickCount on each call, so calls within the same tick
            // give the same characters. Next excludes pMax, so codes run from 74 to 87.
            var _Time = new Random( Environment.TickCount );
            for( int _I = 0; _I < pCount; _I++ )
            {
                _Work.Append( (char) _Time.Next( pMin, pMax ) );
            }

            return ( _Work.ToString() );
        }

        /// <summary>
        /// Adds up the character codes and maps the sum to one of 25 codes from 65 to 89. Example:
        /// "AB" gives 65 + 66 = 131, and 131 % 25 = 6, so the code is 71.
        /// </summary>
        private static char GetHash( string pValue )
        {
            var _Value = 0;

            foreach( var _Work in pValue.ToCharArray() )
            {
                _Value += System.Convert.ToInt32( _Work );
            }

            if( _Value <= 25 )
            {
                return System.Convert.ToChar( _Value + 65 );
            }
            else
            {
                return System.Convert.ToChar( ( _Value % 25 ) + 65 );
            }
        }

        /// <summary>
        /// Maps the MD5 of pName (written through StreamWriter's default UTF-8 encoding) to 16
        /// characters, one per hash byte.
        /// </summary>
        private static string GetSerial( string pName )
        {
            if( IsOk() == false ) return "";

            var _Value = new StringBuilder( );

            if( String.IsNullOrEmpty( pName ) == false )
            {
                using( var _Stream = new MemoryStream() )
                {
                    var _StreamWrite = new StreamWriter( _Stream );
                    foreach( var _Work in pName.ToCharArray() )
                    {
                        _StreamWrite.Write( _Work );
                    }

                    // The flush and rewind are both needed; without them the hash would be
                    // computed over missing or no bytes.
                    _StreamWrite.Flush();
                    _Stream.Position = 0;
                    var _MD5    = MD5.Create( );
                    var _Hash   = _MD5.ComputeHash( _Stream );

                    foreach( var _Hex in _Hash )
                    {
                        var _Work = _Hex;
                        // Example: byte 200 becomes 201, then 208, and 208 % 25 = 8, giving code
                        // 73. A byte of 16 becomes 17, then 24, giving code 89.
                        if( _Work < 255 ) _Work++;
                        var _Char = ' ';
                        var _NewWork = _Work + 7;
                        if( _NewWork <= 25 )
                        {
                            _Char = System.Convert.ToChar( _NewWork + 65 );
                        }
                        else
                        {
                            _Char = System.Convert.ToChar( ( _NewWork % 25 ) + 65 );
                        }
                        _Value.Append( _Char );
                    }
                }
            }

            return ( _Value.ToString( ) );
        }

        public static List< HardDrive > GetHardDrive()
        {
            var _Return = new List< HardDrive >();

            var _HardDriveSearcher = new ManagementObjectSearcher( "SELECT * FROM Win32_DiskDrive" );
            foreach( ManagementObject _HardDriveItem in _HardDriveSearcher.Get() )
            {
                var _HardDriveClass = new HardDrive();
                _HardDriveClass.Model    = _HardDriveItem[ "Model" ].ToString();
                _HardDriveClass.Type     = _HardDriveItem[ "InterfaceType" ].ToString();
                _HardDriveClass.DeviceID = _HardDriveItem[ "DeviceID" ].ToString();
                _Return.Add( _HardDriveClass );
            }

            // Serial numbers are matched to drives by enumeration order only. Extra media entries
            // are skipped, and a missing serial becomes "None".
            _HardDriveSearcher = new ManagementObjectSearcher( "SELECT * FROM Win32_PhysicalMedia" );
            {
                var _Index = 0;
                foreach( ManagementObject _HardDriveItem in _HardDriveSearcher.Get() )
                {
                    if( _Index < _Return.Count() )
                    {
                        var _HardDriveClass = _Return[ _Index ];
                        if( _HardDriveItem[ "SerialNumber" ] == null )
                            _HardDriveClass.SerialNo = "None";
                        else
                            _HardDriveClass.SerialNo = _HardDriveItem[ "SerialNumber" ].ToString();
                    }
                    _Index++;
                }
            }

            return _Return;
        }

        public static string GetHardDriveNumber( string pDrive )
        {
            var _Disk = new ManagementObject( @"Win32_LogicalDisk.DeviceID=""" + pDrive + @":""" );
            _Disk.Get();
            // Eight-digit serials from "80000000" upward parse as negative and are negated, e.g.
            // "80000001" gives 2147483647.
            var _Value = Int32.Parse( _Disk[ "VolumeSerialNumber" ].ToString(), System.Globalization.NumberStyles.HexNumber );
            if( _Value < 0 )
                _Value *= -1;

            return _Value.ToString();
        }

        public static string GetAppPath( string pFile = "" )
        {
            // Resolved against the entry assembly's folder, not the working directory.
            var _AppPath = new FileInfo( Assembly.GetEntryAssembly().Location );

            if( String.IsNullOrEmpty( pFile ) )
                return _AppPath.Directory.FullName;
            else
                return Path.Combine( _AppPath.Directory.FullName, pFile );
        }
    
        public static void WriteINI( string pFile, Dictionary< string, string > pList )
        {
            var _Work = new StringBuilder();

            // Entries with an empty key are dropped when the file is written.
            foreach( var _Key in pList.Keys )
            {
                if( !String.IsNullOrEmpty( _Key ) )
                    _Work.AppendLine( string.Format( "{0}={1}", _Key, pList[ _Key ] ) );
            }

            // The file is only overwritten, never created; if it is missing, nothing is written.
            if( File.Exists( pFile ) == true )
            {
                File.WriteAllText( pFile, _Work.ToString() );
            }
        }


        public static Dictionary< string, string > ReadINI( string pFile )
        {
            var _Return = new Dictionary< string, string >();

            if( File.Exists( pFile ) == true )
            {
                var _AllLines = File.ReadAllLines( pFile );
                foreach( var _OneLine in _AllLines )
                {
                    // Splits at the first '=', so later '=' characters stay in the value. Nothing
                    // is trimmed, and a repeated key keeps its last value.
                    var _Position = _OneLine.IndexOf( "=" );
                    if( _Position >= 0 )
                    {
                        var _Key = _OneLine.Substring( 0, _Position );
                        var _Value = _OneLine.Substring( _Position + 1 );
                        _Return[ _Key ] = _Value;
                    }
                    else
                    {
                        // A line without '=' becomes a key with an empty value.
                        _Return[ _OneLine ] = "";
                    }
                }
            }

            return ( _Return );
        }

        public static string GetValue(this Dictionary< string, string > pList, string pKey, string pDefault)
        {
            if( pList.ContainsKey( pKey ) ) return pList[ pKey ];

            return pDefault;
        }

        public static DataRow GetDataRow( this DataGridView pGrid )
        {
            // Only the first selected row is returned. The result is null when nothing is selected
            // or the row is not bound to a DataRowView.
            if( pGrid.SelectedRows.Count > 0 )
            {
                var _DataRowView = pGrid.SelectedRows[ 0 ].DataBoundItem as DataRowView;
                if( _DataRowView != null ) return ( _DataRowView.Row );
            }

            return null;
        }

        public static List<DataRow> GetAllDataRow( this DataGridView pGrid )
        {
            var _Return = new List< DataRow >();

            if( pGrid.SelectedRows.Count > 0 )
            {
                foreach( DataGridViewRow _Row in pGrid.SelectedRows )
                {
                    var _DataRowView = _Row.DataBoundItem as DataRowView;
                    if( _DataRowView != null )
                        _Return.Add( _DataRowView.Row );
                }
            }

            return _Return;
        }

        public static bool IsCursorCell( this DataGridView pGrid )
        {
            var _Return   = false;
            // Uses the current mouse position, not the position from any event.
            var _Point    = pGrid.PointToClient( Cursor.Position );
            var _HitTest  = pGrid.HitTest( _Point.X, _Point.Y );
            if( _HitTest.Type == System.Windows.Forms.DataGridViewHitTestType.Cell ) _Return = true;

            return ( _Return );
        }

        public static object GetValue( this DataRow pDataRow, string pFieldName, object pDefault )
        {
            if( pDataRow.IsNull( pFieldName ) ) return pDefault;
            return pDataRow[ pFieldName ];
        }

        private static void SetColor( TextBox pTextBox, Color pColor )
        {
            var _ReadColor = Color.FromArgb( 250, 250, 190 );
            // Read-only and disabled boxes always get the fixed read colour, whatever pColor is.
            if( pTextBox.ReadOnly || !pTextBox.Enabled )
                pTextBox.BackColor = _ReadColor;
            else
                pTextBox.BackColor = pColor;
        }

        public static void AddHighlight( this Form pForm, Control.ControlCollection pControlCollection )
        {
            if( NoTextBoxHighlight ) return;
            foreach( Control _Control in pControlCollection )
            {
                if( _Control is TextBox )
                {
                    var _Text = _Control as TextBox;

                    _Control.Enter += ( object sender, EventArgs e ) =>
                    {
                        SetColor( _Text, Color.FromArgb( 237, 240, 125 ) );
                    };

                    _Control.Leave += ( object sender, EventArgs e ) =>
                    {
                        SetColor( _Text, SystemColors.Window );
                    };
                    SetColor( _Text, SystemColors.Window );
                }

                // Recurses so text boxes inside containers are highlighted too.
                AddHighlight( pForm, _Control.Controls );
            }
        }
    }
}
