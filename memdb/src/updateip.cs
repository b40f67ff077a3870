using System;
using System.Windows.Forms;
using System.Net;
using System.Text;

namespace memdb
{
    public static class updateip
    {
        private static string Address = "http://updates.example/memdb/general/server/saveip.php?n={0}&t={1}&p={2}";
        private static string Info    = "http://updates.example/memdb/general/server/getinfo.php?n={0}&t={1}&hd={2}";

        public static string GetInfo()
        {
            string _Result = "";
            string _url = "";
            string _name = "";
            string _type = "";
            string _port = "";

            // The C: volume serial is read even when no request is sent.
            var _drive = main.GetHardDriveNumber( "C" );

            if( main.INIFile.ContainsKey( "name" ) ) _name = main.INIFile[ "name" ];
            if( main.INIFile.ContainsKey( "type" ) ) _type = main.INIFile[ "type" ];
            if( main.INIFile.ContainsKey( "port" ) ) _port = main.INIFile[ "port" ];
            if( main.INIFile.ContainsKey( "requesturl" ) ) _url = main.INIFile[ "requesturl" ];
            if( !String.IsNullOrEmpty( _url ) )
            {
                // The static template is overwritten, so the replacement lasts for the process.
                // Update uses the default base until GetInfo has run with a requesturl entry.
                Address = Address.Replace( "http://updates.example/memdb/general/server", _url );
                Info    = Info.   Replace( "http://updates.example/memdb/general/server", _url );
            }

            // Without both name and type no request is sent and "" is returned. Network errors
            // also give "".
            if( !String.IsNullOrEmpty( _name ) && !String.IsNullOrEmpty( _type ) )
            {
                try
                {
                    using( var _WebClient = new WebClient() )
                    {
                        _WebClient.Encoding = Encoding.UTF8;
                        _Result = _WebClient.DownloadString( string.Format( Info, _name, _type, _drive ) );
                    }
                }
                catch( Exception )
                {
                }
            }

            return _Result;
        }

        public static bool Update( bool pSilent )
        {
            bool _Result = false;

            string _name = "";
            string _type = "";
            string _port = "";
            if( main.INIFile.ContainsKey( "name" ) ) _name = main.INIFile[ "name" ];
            if( main.INIFile.ContainsKey( "type" ) ) _type = main.INIFile[ "type" ];
            if( main.INIFile.ContainsKey( "port" ) ) _port = main.INIFile[ "port" ];

            if( !String.IsNullOrEmpty( _name ) && !String.IsNullOrEmpty( _type ) )
            {
                try
                {
                    using( var _WebClient = new WebClient() )
                    {
                        var _Information = _WebClient.DownloadString( string.Format( Address, _name, _type, _port ) );
                        // Only a reply of "ok", in any letter case, counts as success. Any other
                        // reply, or an exception, returns false without a message.
                        if( String.Compare( _Information, "ok", true ) == 0 )
                        {
                            if( !pSilent )
                                MessageBox.Show( "Information is updated to the server." );
                            _Result = true;
                        }
                    }
                }
                catch( Exception )
                {
                }
            }

            return _Result;
        }
    }
}
