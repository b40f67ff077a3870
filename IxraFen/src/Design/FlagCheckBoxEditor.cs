/*
 * A CheckedListBox that shows every member of an enum type as a checkbox, ticked when the given
 * value has that flag, and returns the ticked members as a list. FlagUITypeEditor shows it as a
 * property-grid drop-down.
 */
namespace IxraFen.Design
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    public class FlagCheckBoxEditor : CheckedListBox
    {
        private IWindowsFormsEditorService _EditorService = null;

        //The list is being loaded
        private bool _Loading = false;

        public FlagCheckBoxEditor()
        {
            CheckOnClick = true;
        }

        public FlagCheckBoxEditor(IWindowsFormsEditorService pEditor)
        {
            // This constructor does not set CheckOnClick, so the list keeps the CheckedListBox
            // default.
            _EditorService = pEditor;
        }

        public void Init(Enum pValue)
        {
            _Loading = true;
            Items.Clear();
            foreach (var _Name in Enum.GetNames(pValue.GetType()))
            {
                Enum _EnumValue = (Enum)Enum.Parse(pValue.GetType(), _Name);

                if (pValue == null) Items.Add(_EnumValue);
                else Items.Add(_EnumValue, pValue.HasFlag(_EnumValue));
            }
            _Loading = false;
        }

        protected override void OnItemCheck(ItemCheckEventArgs ice)
        {
            base.OnItemCheck(ice);
        }

        public List<Enum> GetValue()
        {
            var _Result = new List<Enum>();
            foreach (var _Checked in CheckedItems)
            {
                // The checked items are the enum values added in Init, so this cast holds.
                _Result.Add((Enum)_Checked);
            }

            return _Result;
        }

        public void SetValue(List<Enum> pValueList)
        {
            _Loading = true;
            for (int i = 0; i < this.Items.Count; i++)
            {
                Enum _Value = (Enum)Items[i];
                SetItemChecked(i, pValueList.Contains(_Value));
            }

            _Loading = false;
        }

        public void SetValue(Enum pValue)
        {
            _Loading = true;
            for (int i=0; i< this.Items.Count; i++)
            {
                Enum _Value = (Enum)Items[i];
                SetItemChecked(i, pValue.HasFlag(_Value));
            }

            _Loading = false;
        }
    }
}
