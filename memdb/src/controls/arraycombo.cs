using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace memdb.controls
{
    /// <summary>
    /// Combo box filled from Value/Display pairs held in DataSourceCollection.
    /// </summary>
    public class arraycombo : ComboBox
    {
        public class DisplayValueMember
        {
            public Int32 Value { get; set; }
            public object Display { get; set; }

            public DisplayValueMember( Int32 pValue, object pDisplay )
            {
                Value   = pValue;
                Display = pDisplay;
            }
        }

        public List< DisplayValueMember > DataSourceCollection = new List< DisplayValueMember >();
        private IContainer   components = null;

        public arraycombo()
        {
            InitializeComponent();

            // These strings must match the property names of DisplayValueMember, or binding shows
            // and returns the wrong members.
            DisplayMember = "Display";
            ValueMember   = "Value";
        }

        //
        // Get Value
        //

        public int GetSelectedValue( int pDefault )
        {
            // Returns pDefault when nothing is selected or no data source is bound.
            if( SelectedValue == null ) return pDefault;

            return Convert.ToInt32( SelectedValue );
        }

        public object GetSelectedObject( object pDefault )
        {
            if( SelectedValue == null ) return pDefault;

            // The cast unboxes SelectedValue, which holds an Int32 because Value is Int32. If
            // Values repeat, the first matching Display is returned.
            var _NewCollection = ( from _Item in DataSourceCollection where _Item.Value == (int) SelectedValue select _Item.Display );

            if( _NewCollection.Count() > 0 ) return _NewCollection.First();
            return pDefault;
        }

        //
        // Control
        //

        public void RefreshDataSource()
        {
            // The list is copied into an array, so items added afterwards appear only after
            // another refresh.
            DataSource = DataSourceCollection.ToArray();
        }

        public void ClearValue( bool pRefresh = true )
        {
            DataSourceCollection.Clear();

            // With pRefresh false the combo keeps showing the old items until RefreshDataSource is
            // called.
            if( pRefresh ) RefreshDataSource();
        }

        public void AddValue( int pValue, object pDisplay )
        {
            DataSourceCollection.Add( new DisplayValueMember( pValue, pDisplay ) );
        }

        /// <summary>
        /// Adds one entry per enum name, e.g. for Red = 2 the entry is (2, pAction(Red)). Names
        /// that share a value each add their own entry.
        /// </summary>
        public void AddEnum< T >( Func< T, String > pAction )
        {
            var _EnumNames = System.Enum.GetNames( typeof( T ) );
            foreach( var _Item in _EnumNames )
            {
                var _ObjectItem = ( T )System.Enum.Parse( typeof( T ), _Item );
                var _Display    = pAction( _ObjectItem );
                AddValue( Convert.ToInt32( _ObjectItem ), _Display );
            }
        }

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所必須存在的方法 - 請勿使用程式碼編輯器修改
        /// 此方法的內容。
        /// </summary>
        #endregion

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
